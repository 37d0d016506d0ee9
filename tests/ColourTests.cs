/*
 * Checks colour resolution from DrawingML fragments through both of Module1's colour families. The
 * Word family is entered through GetSolidFillColor and the PowerPoint family through
 * GetSlideSolidFillColor. Results are compared as RRGGBBAA hex. AssertNear allows one unit of
 * rounding per channel, which covers the transforms computed in HSL. Scheme colours depend on a
 * current document, so those checks run inside WithWord or WithPresentation. Those helpers
 * construct the reference, which makes it current, and dispose it afterwards.
 */
using System;
using System.IO;
using openxmlapi;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;

public unsafe class ColourTests
{
    private const string Ns = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\"";

    /// <summary>
    /// Builds the fill from outer XML, so every fragment needs the drawingml namespace declaration
    /// in Ns.
    /// </summary>
    private static A.SolidFill Fill(string color) => new A.SolidFill($"<a:solidFill {Ns}>{color}</a:solidFill>");

    /// <summary>The colour through the Word family (GetSolidFillColor), or null when it does not resolve.</summary>
    private static string Word(string color)
    {
        XMLRGBAColor rgb = default(XMLRGBAColor);
        return Module1.GetSolidFillColor(&rgb, Fill(color)) ? Hex(rgb) : null;
    }

    /// <summary>The colour through the PowerPoint family (GetSlideSolidFillColor), or null when it does not resolve.</summary>
    private static string Presentation(string color)
    {
        XMLRGBAColor rgb = default(XMLRGBAColor);
        return Module1.GetSlideSolidFillColor(&rgb, Fill(color)) ? Hex(rgb) : null;
    }

    /// <summary>
    /// Each channel is cast to byte so that a value such as 0xC4, stored as a negative sbyte,
    /// prints as C4.
    /// </summary>
    private static string Hex(XMLRGBAColor c) => $"{(byte)c.R:X2}{(byte)c.G:X2}{(byte)c.B:X2}{(byte)c.A:X2}";

    private static void AssertNear(string expected, string actual)
    {
        Assert.NotNull(actual);
        for (int i = 0; i < 8; i += 2)
        {
            // The loop checks each of the four two-digit channels: for example, an expected 2F
            // accepts 2E through 30.
            Assert.InRange(Convert.ToInt32(actual.Substring(i, 2), 16), Convert.ToInt32(expected.Substring(i, 2), 16) - 1, Convert.ToInt32(expected.Substring(i, 2), 16) + 1);
        }
    }

    /// <summary>Runs the check while the document is the current one (XMLWordRef or XMLPptRef), then deletes it.</summary>
    private static void WithDocument(string path, Func<string, IDisposable> open, Action check)
    {
        // The reference is disposed before the file is deleted, and the finally block removes the
        // file even when the check throws.
        try
        {
            using (open(path))
            {
                check();
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    private static void WithWord(string settings, Action check) => WithDocument(TestDocuments.Word("<w:p/>", settings: settings), path => new XMLWordRef(path), check);

    private static void WithPresentation(string colorMap, Action check) => WithDocument(TestDocuments.Presentation(new[] { "" }, colorMap: colorMap), path => new XMLPptRef(path), check);

    [Fact]
    public void BaseColoursResolveInBothFamilies()
    {
        foreach (Func<string, string> family in new Func<string, string>[] { Word, Presentation })
        {
            Assert.Equal("4472C4FF", family("<a:srgbClr val=\"4472C4\"/>"));
            // A value with fewer than six hex digits, or with non-hex digits, does not resolve.
            Assert.Null(family("<a:srgbClr val=\"4472\"/>"));
            Assert.Null(family("<a:srgbClr val=\"GG72C4\"/>"));
            // scRGB components are linear percentages: r 100000 gives FF, and g 50000 gives BC
            // (188) rather than 80, so the value is gamma-encoded before it is stored.
            Assert.Equal("FFBC00FF", family("<a:scrgbClr r=\"100000\" g=\"50000\" b=\"0\"/>"));
            Assert.Equal("FF0000FF", family("<a:hslClr hue=\"0\" sat=\"100000\" lum=\"50000\"/>"));
            // Hue is in 60000ths of a degree, so 7200000 is 120 degrees, which with full
            // saturation and half lightness is pure green.
            Assert.Equal("00FF00FF", family("<a:hslClr hue=\"7200000\" sat=\"100000\" lum=\"50000\"/>"));
            Assert.Equal("A9A9A9FF", family("<a:prstClr val=\"dkGrey\"/>"));
            Assert.Equal("66CDAAFF", family("<a:prstClr val=\"medAquamarine\"/>"));
            Assert.Equal("0000FFFF", family("<a:prstClr val=\"blue\"/>"));
            // A system colour resolves only through its lastClr. Without one it is null, and
            // GetSlideSystemColor returns false directly.
            Assert.Equal("123456FF", family("<a:sysClr val=\"windowText\" lastClr=\"123456\"/>"));
            Assert.Null(family("<a:sysClr val=\"windowText\"/>"));
        }
        // Every member of PresetColorValues must map to some colour.
        foreach (A.PresetColorValues preset in Enum.GetValues(typeof(A.PresetColorValues)))
        {
            XMLRGBAColor rgb = default(XMLRGBAColor);
            Assert.True(Module1.GetPresetColorValue(&rgb, preset), preset.ToString());
        }
        XMLRGBAColor system = default(XMLRGBAColor);
        Assert.False(Module1.GetSlideSystemColor(&system, new A.SystemColor { Val = A.SystemColorValues.WindowText }));
        XMLRGBAColor byRef = default(XMLRGBAColor);
        // The by-ref variant reads the fill's child colour including its transforms: alpha 50000
        // turns FF into 80.
        Assert.True(Module1.GetXML_Color(ref byRef, Fill("<a:hslClr hue=\"0\" sat=\"100000\" lum=\"50000\"><a:alpha val=\"50000\"/></a:hslClr>")));
        Assert.Equal("FF000080", Hex(byRef));
    }

    [Fact]
    public void TransformsApplyInDocumentOrder()
    {
        // lumMod 75000 darkens 4472C4 to about 2F5597 by scaling the HSL lightness.
        AssertNear("2F5597FF", Word("<a:srgbClr val=\"4472C4\"><a:lumMod val=\"75000\"/></a:srgbClr>"));
        AssertNear("8FAADCFF", Word("<a:srgbClr val=\"4472C4\"><a:lumMod val=\"60000\"/><a:lumOff val=\"40000\"/></a:srgbClr>"));
        AssertNear("838383FF", Word("<a:srgbClr val=\"4472C4\"><a:satMod val=\"0\"/></a:srgbClr>"));
        // Tint 50000 moves black halfway to white, and shade 50000 moves white halfway to black.
        // Both give exactly 80 in each channel.
        Assert.Equal("808080FF", Word("<a:srgbClr val=\"000000\"><a:tint val=\"50000\"/></a:srgbClr>"));
        Assert.Equal("808080FF", Word("<a:srgbClr val=\"FFFFFF\"><a:shade val=\"50000\"/></a:srgbClr>"));
        // inv takes each channel from FF: 44 becomes BB, 72 becomes 8D and C4 becomes 3B.
        Assert.Equal("BB8D3BFF", Word("<a:srgbClr val=\"4472C4\"><a:inv/></a:srgbClr>"));
        // red 100000 sets R to FF, greenMod 50000 halves 72 (114) to 39 (57), and blueOff -50000
        // subtracts 127.5 from C4 (196), leaving 44.
        Assert.Equal("FF3944FF", Word("<a:srgbClr val=\"4472C4\"><a:red val=\"100000\"/><a:greenMod val=\"50000\"/><a:blueOff val=\"-50000\"/></a:srgbClr>"));
        // blueMod on a zero channel stays 0, and redOff below zero clamps at 0 rather than
        // wrapping.
        Assert.Equal("00FF00FF", Word("<a:srgbClr val=\"000000\"><a:green val=\"100000\"/><a:blueMod val=\"200000\"/><a:redOff val=\"-10000\"/></a:srgbClr>"));
        // Alpha 50000 followed by alphaMod 50000 leaves a quarter, 40. With alphaOff 25000
        // instead, half plus a quarter gives C0.
        Assert.Equal("4472C440", Presentation("<a:srgbClr val=\"4472C4\"><a:alpha val=\"50000\"/><a:alphaMod val=\"50000\"/></a:srgbClr>"));
        Assert.Equal("4472C4C0", Presentation("<a:srgbClr val=\"4472C4\"><a:alpha val=\"50000\"/><a:alphaOff val=\"25000\"/></a:srgbClr>"));
        // The same two transforms in the opposite order give a different colour, so they are
        // applied in document order, not sorted.
        Assert.NotEqual(Word("<a:srgbClr val=\"4472C4\"><a:inv/><a:lumMod val=\"50000\"/></a:srgbClr>"),
            Word("<a:srgbClr val=\"4472C4\"><a:lumMod val=\"50000\"/><a:inv/></a:srgbClr>"));
    }

    [Fact]
    public void WordSchemeColoursFollowTheSettingsMappingThenTheTheme()
    {
        // The settings mapping is swapped so that bg1 points at dark1 and t1 at light1. That makes
        // tx1 white and bg1 black, which shows the mapping is consulted before the theme.
        string swapped = "<w:clrSchemeMapping " + TestDocuments.WordColorMap.Replace("w:bg1=\"light1\" w:t1=\"dark1\"", "w:bg1=\"dark1\" w:t1=\"light1\"") + "/>";
        WithWord(swapped, () =>
        {
            Assert.Equal("FFFFFFFF", Word("<a:schemeClr val=\"tx1\"/>"));
            Assert.Equal("000000FF", Word("<a:schemeClr val=\"bg1\"/>"));
            AssertNear("2F5597FF", Word("<a:schemeClr val=\"accent1\"><a:lumMod val=\"75000\"/></a:schemeClr>"));
            string[] slots = { "dk1", "lt1", "dk2", "lt2", "accent1", "accent2", "accent3", "accent4", "accent5", "accent6", "hlink", "folHlink" };
            // These are the theme colour slots of the generated test document, in the same order
            // as the slot names.
            string[] expected = { "000000", "FFFFFF", "44546A", "E7E6E6", "4472C4", "ED7D31", "A5A5A5", "FFC000", "5B9BD5", "70AD47", "0563C1", "954F72" };
            for (int i = 0; i < slots.Length; i++)
            {
                Assert.Equal(expected[i] + "FF", Word($"<a:schemeClr val=\"{slots[i]}\"/>"));
            }
            XMLRGBAColor text = default(XMLRGBAColor);
            Assert.True(Module1.GetThemeColor(&text, DocumentFormat.OpenXml.Wordprocessing.ThemeColorValues.Accent6));
            Assert.Equal("70AD47FF", Hex(text));
            XMLRGBAColor byRef = default(XMLRGBAColor);
            Assert.True(Module1.GetXML_ThemeSlotClr(ref byRef, XMLWordRef.GetTheme().ThemeElements.ColorScheme.Accent5Color));
            Assert.Equal("5B9BD5FF", Hex(byRef));
            // The PowerPoint family does not resolve scheme colours while only a Word document is
            // current.
            Assert.Null(Presentation("<a:schemeClr val=\"accent1\"/>"));
        });
        // Without the settings' colour scheme mapping, even accent1 does not resolve.
        WithWord(null, () => Assert.Null(Word("<a:schemeClr val=\"accent1\"/>")));
    }

    [Fact]
    public void PresentationSchemeColoursFollowTheMastersColourMapThenTheTheme()
    {
        // The master's colour map is edited so that tx1 uses lt1 and accent2 uses accent6. Scheme
        // names therefore go through the map before they reach the theme.
        WithPresentation(TestDocuments.ColorMap.Replace("tx1=\"dk1\"", "tx1=\"lt1\"").Replace("accent2=\"accent2\"", "accent2=\"accent6\""), () =>
        {
            Assert.Equal("FFFFFFFF", Presentation("<a:schemeClr val=\"tx1\"/>"));
            Assert.Equal("70AD47FF", Presentation("<a:schemeClr val=\"accent2\"/>"));
            // accent2 is left out of the slot loop because it is remapped above.
            string[] slots = { "dk1", "lt1", "dk2", "lt2", "accent1", "accent3", "accent4", "accent5", "accent6", "hlink", "folHlink" };
            string[] expected = { "000000", "FFFFFF", "44546A", "E7E6E6", "4472C4", "A5A5A5", "FFC000", "5B9BD5", "70AD47", "0563C1", "954F72" };
            for (int i = 0; i < slots.Length; i++)
            {
                Assert.Equal(expected[i] + "FF", Presentation($"<a:schemeClr val=\"{slots[i]}\"/>"));
            }
            XMLRGBAColor rgb = default(XMLRGBAColor);
            Assert.True(Module1.GetSlideColorByColorStructure(&rgb, new A.FillReference($"<a:fillRef {Ns} idx=\"1\"><a:schemeClr val=\"accent1\"/></a:fillRef>")));
            Assert.Equal("4472C4FF", Hex(rgb));
            // For a pattern fill, the colour reported is the background colour.
            Assert.True(Module1.GetSlidePatternFillColor(&rgb, new A.PatternFill($"<a:pattFill {Ns}><a:bgClr><a:srgbClr val=\"00FF00\"/></a:bgClr></a:pattFill>")));
            Assert.Equal("00FF00FF", Hex(rgb));
            // A gradient reports its first stop's colour, here accent3, A5A5A5.
            Assert.True(Module1.GetSlideGradientFillColor(&rgb, new A.GradientFill($"<a:gradFill {Ns}><a:gsLst><a:gs pos=\"0\"><a:schemeClr val=\"accent3\"/></a:gs><a:gs pos=\"100000\"><a:srgbClr val=\"000000\"/></a:gs></a:gsLst></a:gradFill>")));
            Assert.Equal("A5A5A5FF", Hex(rgb));
            // A bgRef takes its child colour: bg2 maps through the colour map to lt2, E7E6E6.
            Assert.True(Module1.GetSlideColorByColorStructure(&rgb, new DocumentFormat.OpenXml.Presentation.BackgroundStyleReference($"<p:bgRef xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\" {Ns} idx=\"1001\"><a:schemeClr val=\"bg2\"/></p:bgRef>")));
            Assert.Equal("E7E6E6FF", Hex(rgb));
        });
    }
}
