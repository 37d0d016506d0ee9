/*
 * Checks Word page drawing end to end: each test builds a .docx body from the fragments below,
 * draws a page through TestDocuments.Draw, and compares the printing painter's lines. Anchor,
 * WordShape and Picture produce floating shapes, text boxes and an inline picture, while Styles
 * supplies doc defaults and two paragraph styles. Expected values are points, derived from twips
 * (20 per point), half-points for font sizes and EMU (12700 per point). Lines are compared in full
 * or filtered by prefix, so a test checks only the part it is about.
 */
using System.Collections.Generic;
using Xunit;

public class WordPageTests
{
    /// <summary>
    /// Defaults give 11 pt runs (sz 22 half-points) in the minor theme font and 8 pt after (160
    /// twips). Normal has no w:default, and plain paragraphs print left=72, the margin alone, while
    /// Heading1, based on Normal, prints 90 from Normal's 18 pt indent. Heading1 also adds 12 pt
    /// before, centring and 16 pt bold Arial.
    /// </summary>
    internal const string Styles =
        "<w:docDefaults><w:rPrDefault><w:rPr><w:rFonts w:asciiTheme=\"minorHAnsi\"/><w:sz w:val=\"22\"/><w:lang w:val=\"en-US\"/></w:rPr></w:rPrDefault>" +
        "<w:pPrDefault><w:pPr><w:spacing w:after=\"160\" w:line=\"264\" w:lineRule=\"auto\"/></w:pPr></w:pPrDefault></w:docDefaults>" +
        "<w:style w:type=\"paragraph\" w:styleId=\"Normal\"><w:name w:val=\"Normal\"/><w:pPr><w:ind w:left=\"360\"/></w:pPr></w:style>" +
        "<w:style w:type=\"paragraph\" w:styleId=\"Heading1\"><w:name w:val=\"heading 1\"/><w:basedOn w:val=\"Normal\"/>" +
        "<w:pPr><w:spacing w:before=\"240\"/><w:jc w:val=\"center\"/></w:pPr><w:rPr><w:rFonts w:ascii=\"Arial\"/><w:b/><w:sz w:val=\"32\"/></w:rPr></w:style>";

    /// <summary>
    /// Wraps a graphic in a page-relative floating anchor inside mc:AlternateContent whose wps
    /// Choice is drawn and whose Fallback is empty. Values are EMU: the defaults 914400, 1828800,
    /// 1828800, 914400 print as x=72 y=144 w=144 h=72 in the expected BeginGroup line, and behind
    /// sets behindDoc.
    /// </summary>
    internal static string Anchor(string graphic, bool behind, long x = 914400, long y = 1828800, long cx = 1828800, long cy = 914400) =>
        "<w:r><mc:AlternateContent><mc:Choice Requires=\"wps\"><w:drawing>" +
        $"<wp:anchor distT=\"0\" distB=\"0\" distL=\"0\" distR=\"0\" simplePos=\"0\" relativeHeight=\"1\" behindDoc=\"{(behind ? 1 : 0)}\" locked=\"0\" layoutInCell=\"1\" allowOverlap=\"1\">" +
        $"<wp:simplePos x=\"0\" y=\"0\"/><wp:positionH relativeFrom=\"page\"><wp:posOffset>{x}</wp:posOffset></wp:positionH>" +
        $"<wp:positionV relativeFrom=\"page\"><wp:posOffset>{y}</wp:posOffset></wp:positionV><wp:extent cx=\"{cx}\" cy=\"{cy}\"/><wp:docPr id=\"1\" name=\"D\"/>" +
        $"<a:graphic><a:graphicData uri=\"http://schemas.microsoft.com/office/word/2010/wordprocessingShape\">{graphic}</a:graphicData></a:graphic>" +
        "</wp:anchor></w:drawing></mc:Choice><mc:Fallback/></mc:AlternateContent></w:r>";

    /// <summary>
    /// rest goes between spPr and bodyPr, carrying a wps:style or a wps:txbx.
    /// </summary>
    internal static string WordShape(string spPr, string rest = "") =>
        $"<wps:wsp><wps:cNvSpPr/><wps:spPr>{spPr}</wps:spPr>{rest}<wps:bodyPr/></wps:wsp>";

    /// <summary>
    /// An inline 952500 EMU square picture, 75 x 75 pt, whose blip uses the main part's rIdImg and
    /// whose 12700 EMU outline is a 1 pt red line.
    /// </summary>
    internal const string Picture =
        "<w:r><w:drawing><wp:inline><wp:extent cx=\"952500\" cy=\"952500\"/><wp:docPr id=\"2\" name=\"P\"/><a:graphic>" +
        "<a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\"><pic:pic><pic:nvPicPr><pic:cNvPr id=\"2\" name=\"P\"/><pic:cNvPicPr/></pic:nvPicPr>" +
        "<pic:blipFill><a:blip r:embed=\"rIdImg\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill><pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"952500\" cy=\"952500\"/></a:xfrm>" +
        "<a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom><a:ln w=\"12700\"><a:solidFill><a:srgbClr val=\"FF0000\"/></a:solidFill></a:ln></pic:spPr></pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing></w:r>";

    /// <summary>
    /// A 144 x 72 pt rectangle at the origin of the shape's own space.
    /// </summary>
    private const string Rect = "<a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"1828800\" cy=\"914400\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom>";

    /// <summary>
    /// Appends LetterSection so each page has 72 pt margins, then draws page 0; Draw deletes the
    /// file afterwards.
    /// </summary>
    private static List<string> DrawWord(string body, string styles = Styles) => TestDocuments.Draw(TestDocuments.Word(body + TestDocuments.LetterSection, styles));

    /// <summary>
    /// The behind-document shape is drawn before any paragraph, the in-front text box after all of
    /// them, and the inline picture inside its paragraph. accent1 4472C4 prints as 68,114,196, the
    /// run colour 2F5496 as 47,84,150, and the text box gets the 7.2 and 3.6 pt insets of an empty
    /// bodyPr. The sdt holding only sdtPr adds no lines.
    /// </summary>
    [Fact]
    public void DrawsHeadingBodyShapeBehindPictureAndTextBoxInOrder()
    {
        // The second anchor starts at 3657600 EMU (288 pt) and drops its simplePos attribute; the
        // expected lines still place it at 288,144.
        string body =
            "<w:p><w:pPr><w:pStyle w:val=\"Heading1\"/></w:pPr><w:r><w:rPr><w:color w:val=\"2F5496\"/></w:rPr><w:t>Title</w:t></w:r></w:p>" +
            "<w:p>" + Anchor(WordShape(Rect + "<a:solidFill><a:schemeClr val=\"accent1\"/></a:solidFill>"), true) +
            "<w:r><w:rPr><w:i/><w:highlight w:val=\"yellow\"/></w:rPr><w:t>Body text</w:t></w:r></w:p>" +
            "<w:p>" + Picture + "</w:p>" +
            "<w:p>" + Anchor(WordShape(Rect, "<wps:txbx><w:txbxContent><w:sdt><w:sdtPr/></w:sdt><w:p><w:r><w:t>Inside</w:t></w:r></w:p></w:txbxContent></wps:txbx>"), false, 3657600).Replace(" simplePos=\"0\"", "") + "</w:p>";
        Assert.Equal(new[]
        {
            "BeginGroup x=72 y=144 w=144 h=72 rot=0 flip=00 child=0,0,144,72",
            "BeginShape x=0 y=0 w=144 h=72 rot=0 flip=00",
            "SetFill eShape 68,114,196,255",
            "DrawPath Line closed=1 fill=1 stroke=1 join=0 0,0 144,0 144,72 0,72",
            "EndShape",
            "EndGroup",
            "BeginParagraph eCenter indent=0 left=90 right=72 tab=0 before=12 after=8 line=12.1",
            "SetFill eText 47,84,150,255",
            "DrawText \"Title\" font=Arial size=16 b",
            "EndParagraph",
            "BeginParagraph eLeft indent=0 left=72 right=72 tab=0 before=0 after=8 line=12.1",
            "DrawText \"Body text\" font=Calibri size=11 i highlight=255,255,0,255",
            "EndParagraph",
            "BeginParagraph eLeft indent=0 left=72 right=72 tab=0 before=0 after=8 line=12.1",
            "DrawImage 70 bytes 75x75 x=0 y=0 w=75 h=75 rot=0 flip=00",
            "SetFill eShape none",
            "SetLine eShape 255,0,0,255 w=1 BUTT MITER eSolid offset=-0.5",
            "DrawPath Line closed=1 fill=1 stroke=1 join=0 0,0 75,0 75,75 0,75",
            "EndParagraph",
            "BeginParagraph eLeft indent=0 left=72 right=72 tab=0 before=0 after=8 line=12.1",
            "EndParagraph",
            "BeginGroup x=288 y=144 w=144 h=72 rot=0 flip=00 child=0,0,144,72",
            "BeginShape x=0 y=0 w=144 h=72 rot=0 flip=00",
            "DrawPath Line closed=1 fill=1 stroke=1 join=0 0,0 144,0 144,72 0,72",
            "BeginTextBody insets=7.2,3.6,7.2,3.6",
            "BeginParagraph eLeft indent=0 left=0 right=0 tab=0 before=0 after=8 line=12.1",
            "DrawText \"Inside\" font=Calibri size=11",
            "EndParagraph",
            "EndTextBody",
            "EndShape",
            "EndGroup",
            "status 0"
        }, DrawWord(body));
    }

    /// <summary>
    /// Run formatting builds up from doc defaults, through Child's basedOn chain to Parent, to the
    /// run's own rPr: Parent brings the major font (Calibri Light), italics and 12 pt, and Child
    /// adds bold.
    /// </summary>
    [Fact]
    public void RunsTakeDefaultsThenTheStyleChainThenTheirOwnProperties()
    {
        string styles = Styles.Replace("<w:lang w:val=\"en-US\"/>", "<w:lang w:val=\"en-US\" w:eastAsia=\"ja-JP\"/>") +
            "<w:style w:type=\"paragraph\" w:styleId=\"Parent\"><w:rPr><w:rFonts w:asciiTheme=\"majorHAnsi\"/><w:i/><w:sz w:val=\"24\"/></w:rPr></w:style>" +
            "<w:style w:type=\"paragraph\" w:styleId=\"Child\"><w:basedOn w:val=\"Parent\"/><w:rPr><w:b/></w:rPr></w:style>";
        // The first run sets 14 pt, underline and strike, and turns italics off with w:i val 0, so
        // it prints "b u s" without i. Color auto gives no SetFill, accent2 ED7D31 gives
        // 237,125,49 and darkBlue highlights as 0,0,139. Runs inside sdtContent draw like any
        // other, and the sdt with only sdtPr adds nothing.
        string body = "<w:sdt><w:sdtPr/></w:sdt><w:sdt><w:sdtContent><w:p><w:pPr><w:pStyle w:val=\"Child\"/></w:pPr>" +
            "<w:r><w:rPr><w:sz w:val=\"28\"/><w:u w:val=\"single\"/><w:strike/><w:i w:val=\"0\"/></w:rPr><w:t>direct</w:t></w:r>" +
            "<w:sdt><w:sdtContent><w:r><w:rPr><w:color w:val=\"auto\"/></w:rPr><w:t>styled</w:t></w:r></w:sdtContent></w:sdt>" +
            "<w:r><w:rPr><w:color w:themeColor=\"accent2\"/><w:highlight w:val=\"darkBlue\"/></w:rPr><w:t>themed</w:t></w:r></w:p></w:sdtContent></w:sdt>";
        List<string> lines = DrawWord(body, styles);
        Assert.Equal(new[]
        {
            "DrawText \"direct\" font=Calibri Light size=14 b u s",
            "DrawText \"styled\" font=Calibri Light size=12 b i",
            "SetFill eText 237,125,49,255",
            "DrawText \"themed\" font=Calibri Light size=12 b i highlight=0,0,139,255"
        }, lines.FindAll(line => line.StartsWith("DrawText") || line.StartsWith("SetFill")));

        // This file is not drawn, so it is opened with XMLWordRef only for the theme lookup and
        // deleted by hand; the using block disposes it before the delete.
        string path = TestDocuments.Word("<w:p/>", styles);
        using (new openxmlapi.XMLWordRef(path))
        {
            string font = null;
            // With w:eastAsia ja-JP, the minor east Asian theme font resolves to the minor font's
            // Jpan entry, Yu Mincho.
            Assert.True(Module1.GetThemeFont(DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MinorEastAsia, ref font));
            Assert.Equal("Yu Mincho", font);
        }
        System.IO.File.Delete(path);
        // With no styles part the major font still comes from the theme, but the size falls back
        // to 10 pt.
        Assert.Contains("DrawText \"theme only\" font=Calibri Light size=10", DrawWord("<w:p><w:r><w:rPr><w:rFonts w:asciiTheme=\"majorHAnsi\"/></w:rPr><w:t>theme only</w:t></w:r></w:p>", null));
        // With ko-KR the theme has no Hang script entry and its ea typeface is empty, so the font
        // name prints empty while the size stays 11 pt.
        Assert.Contains("DrawText \"no Hang font\" font= size=11", DrawWord("<w:p><w:r><w:rPr><w:rFonts w:asciiTheme=\"minorEastAsia\"/></w:rPr><w:t>no Hang font</w:t></w:r></w:p>",
            Styles.Replace("<w:lang w:val=\"en-US\"/>", "<w:lang w:val=\"en-US\" w:eastAsia=\"ko-KR\"/>")));
    }

    [Fact]
    public void ParagraphIndentsAndSpacingComeInPoints()
    {
        string body =
            "<w:p><w:pPr><w:pStyle w:val=\"Heading1\"/><w:ind w:left=\"720\" w:right=\"360\" w:hanging=\"360\"/>" +
            "<w:spacing w:before=\"120\" w:after=\"60\" w:line=\"360\" w:lineRule=\"auto\"/><w:jc w:val=\"both\"/></w:pPr></w:p>" +
            "<w:p><w:pPr><w:ind w:firstLine=\"720\"/><w:spacing w:line=\"480\" w:lineRule=\"exact\"/><w:jc w:val=\"right\"/></w:pPr></w:p>";
        Assert.Equal(new[]
        {
            "BeginParagraph eJustify indent=-18 left=108 right=90 tab=0 before=6 after=3 line=24",
            "BeginParagraph eRight indent=36 left=72 right=72 tab=0 before=0 after=8 line=24"
        }, DrawWord(body).FindAll(line => line.StartsWith("BeginParagraph")));
    }

    /// <summary>
    /// The anchor holds a wpg group whose 144 x 72 pt frame shows a 288 x 144 pt child space, and
    /// the shape prints in that child space: offset 914400 as x=72, size 72. rot 2700000 is 45
    /// degrees at 60000 per degree, and flipV prints as flip=01. lnRef idx 2 takes the theme's
    /// second line style, 12700 EMU (1 pt), in accent1; fillRef takes accent2. The group's own
    /// FFC000 fill prints as grpShape 255,192,0.
    /// </summary>
    [Fact]
    public void GroupsDrawTheirShapesInTheirChildSpaceWithStyleFillAndLine()
    {
        string styled = WordShape("<a:xfrm rot=\"2700000\" flipV=\"1\"><a:off x=\"914400\" y=\"0\"/><a:ext cx=\"914400\" cy=\"914400\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom>",
            "<wps:style><a:lnRef idx=\"2\"><a:schemeClr val=\"accent1\"/></a:lnRef><a:fillRef idx=\"1\"><a:schemeClr val=\"accent2\"/></a:fillRef>" +
            "<a:effectRef idx=\"0\"><a:scrgbClr r=\"0\" g=\"0\" b=\"0\"/></a:effectRef><a:fontRef idx=\"minor\"><a:schemeClr val=\"lt1\"/></a:fontRef></wps:style>");
        string group = "<wpg:wgp><wpg:cNvGrpSpPr/><wpg:grpSpPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"1828800\" cy=\"914400\"/>" +
            "<a:chOff x=\"0\" y=\"0\"/><a:chExt cx=\"3657600\" cy=\"1828800\"/></a:xfrm><a:solidFill><a:srgbClr val=\"FFC000\"/></a:solidFill></wpg:grpSpPr>" + styled + "</wpg:wgp>";
        // The graphicData uri is switched to wordprocessingGroup so the anchor carries a group
        // instead of a single shape.
        List<string> lines = DrawWord("<w:p>" + Anchor(group, false).Replace("wordprocessingShape", "wordprocessingGroup") + "</w:p>");
        // The ten lines taken from index 2 hold the drawing; the lines before them are left out of
        // the comparison.
        Assert.Equal(new[]
        {
            "BeginGroup x=72 y=144 w=144 h=72 rot=0 flip=00 child=0,0,144,72",
            "SetFill grpShape 255,192,0,255",
            "BeginGroup x=0 y=0 w=144 h=72 rot=0 flip=00 child=0,0,288,144",
            "BeginShape x=72 y=0 w=72 h=72 rot=45 flip=01",
            "SetFill eShape 237,125,49,255",
            "SetLine eShape 68,114,196,255 w=1 BUTT MITER eSolid offset=0",
            "DrawPath Line closed=1 fill=1 stroke=1 join=0 72,0 144,0 144,72 72,72",
            "EndShape",
            "EndGroup",
            "EndGroup"
        }, lines.GetRange(2, 10));
    }

    /// <summary>
    /// Null inputs to the drawing functions return fixed nonzero codes instead of throwing. Asking
    /// for page 1 of the document whose body is one empty paragraph prints nothing, leaving only
    /// status 7.
    /// </summary>
    [Fact]
    public unsafe void MissingPartsComeBackAsTheirCodes()
    {
        Assert.Equal(27, Module1.DrawParagraph(null, null, true, true));
        Assert.Equal(28, Module1.DrawSdtElement(null, null, null, true, true));
        Assert.Equal(32, Module1.DrawDrawing(null, null));
        Assert.Equal(new[] { "status 7" }, TestDocuments.Draw(TestDocuments.Word("<w:p/>"), 1));
    }
}
