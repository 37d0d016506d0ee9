/*
 * Reads DrawingML and WordprocessingML elements from an Open XML document and copies their colors,
 * geometry, theme fonts and paragraph formatting into native structures through raw pointers. The
 * color readers pick one color child of a fill, style reference or theme accent and pass it to a
 * type-specific converter that writes into the caller's XMLRGBAColor. GetGeometry sets fill and
 * line state on the drawing painter first, then draws either custom or preset geometry. The font
 * getters pull one script slot from a major or minor theme font, and ApplyParagraphProperties
 * forwards each paragraph property that is present to its own helper.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using openxmlapi;


internal partial class Module1
{
    /// <summary>
    /// Writes the color of a solid fill into rgbcolors and returns the converter's result. It
    /// returns false when the fill is null or has no recognized color child. All six child lookups
    /// run before any test. When several kinds are present, the order of the tests decides: hex
    /// RGB, then percentage RGB, scheme, system, preset and HSL. For example, a fill holding both a
    /// SchemeColor and a PresetColor is resolved through GetSchemeColor only, and the preset child
    /// is ignored.
    /// </summary>
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* rgbcolors, SolidFill colorStructure)
    {
        bool result;
        // A null fill leaves rgbcolors unwritten, so the caller must not read it after a false
        // result.
        if (colorStructure == null)
        {
            result = false;
        }
        else
        {
            RgbColorModelHex firstChild = colorStructure.GetFirstChild<RgbColorModelHex>();
            RgbColorModelPercentage firstChild2 = colorStructure.GetFirstChild<RgbColorModelPercentage>();
            SchemeColor firstChild3 = colorStructure.GetFirstChild<SchemeColor>();
            SystemColor firstChild4 = colorStructure.GetFirstChild<SystemColor>();
            PresetColor firstChild5 = colorStructure.GetFirstChild<PresetColor>();
            HslColor firstChild6 = colorStructure.GetFirstChild<HslColor>();
            // Only the first non-null child in this chain is converted. Its converter's return
            // value becomes the method's result, so a failing converter gives false even if a
            // later child could have produced a color.
            if (firstChild != null)
            {
                result = GetRgbHexColor(rgbcolors, firstChild);
            }
            else if (firstChild2 != null)
            {
                result = GetScRgbColor(rgbcolors, firstChild2);
            }
            else if (firstChild3 != null)
            {
                result = GetSchemeColor(rgbcolors, firstChild3);
            }
            else if (firstChild4 != null)
            {
                result = GetSystemColor(rgbcolors, firstChild4);
            }
            else if (firstChild5 != null)
            {
                result = GetPresetColor(rgbcolors, firstChild5);
            }
            else if (firstChild6 != null)
            {
                result = GetHslColor(rgbcolors, firstChild6);
            }
            else
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Resolves the color of a line style reference with the same priority chain and null handling
    /// as the solid fill overload.
    /// </summary>
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* rgbcolors, LineReference colorStructure)
    {
        bool result;
        if (colorStructure == null)
        {
            result = false;
        }
        else
        {
            // GetFirstChild is an OpenXmlElement member. The local only widens the static type and
            // does not change which children are found.
            OpenXmlElement openXmlElement = colorStructure;
            RgbColorModelHex firstChild = openXmlElement.GetFirstChild<RgbColorModelHex>();
            RgbColorModelPercentage firstChild2 = openXmlElement.GetFirstChild<RgbColorModelPercentage>();
            SchemeColor firstChild3 = openXmlElement.GetFirstChild<SchemeColor>();
            SystemColor firstChild4 = openXmlElement.GetFirstChild<SystemColor>();
            PresetColor firstChild5 = openXmlElement.GetFirstChild<PresetColor>();
            HslColor firstChild6 = openXmlElement.GetFirstChild<HslColor>();
            if (firstChild != null)
            {
                result = GetRgbHexColor(rgbcolors, firstChild);
            }
            else if (firstChild2 != null)
            {
                result = GetScRgbColor(rgbcolors, firstChild2);
            }
            else if (firstChild3 != null)
            {
                result = GetSchemeColor(rgbcolors, firstChild3);
            }
            else if (firstChild4 != null)
            {
                result = GetSystemColor(rgbcolors, firstChild4);
            }
            else if (firstChild5 != null)
            {
                result = GetPresetColor(rgbcolors, firstChild5);
            }
            else if (firstChild6 != null)
            {
                result = GetHslColor(rgbcolors, firstChild6);
            }
            else
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Resolves a fill style reference's color with the same priority order: hex, percentage,
    /// scheme, system, preset, then HSL. It returns false for a null reference or one without a
    /// color child.
    /// </summary>
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* rgbcolors, FillReference colorStructure)
    {
        bool result;
        if (colorStructure == null)
        {
            result = false;
        }
        else
        {
            OpenXmlElement openXmlElement = colorStructure;
            RgbColorModelHex firstChild = openXmlElement.GetFirstChild<RgbColorModelHex>();
            RgbColorModelPercentage firstChild2 = openXmlElement.GetFirstChild<RgbColorModelPercentage>();
            SchemeColor firstChild3 = openXmlElement.GetFirstChild<SchemeColor>();
            SystemColor firstChild4 = openXmlElement.GetFirstChild<SystemColor>();
            PresetColor firstChild5 = openXmlElement.GetFirstChild<PresetColor>();
            HslColor firstChild6 = openXmlElement.GetFirstChild<HslColor>();
            if (firstChild != null)
            {
                result = GetRgbHexColor(rgbcolors, firstChild);
            }
            else if (firstChild2 != null)
            {
                result = GetScRgbColor(rgbcolors, firstChild2);
            }
            else if (firstChild3 != null)
            {
                result = GetSchemeColor(rgbcolors, firstChild3);
            }
            else if (firstChild4 != null)
            {
                result = GetSystemColor(rgbcolors, firstChild4);
            }
            else if (firstChild5 != null)
            {
                result = GetPresetColor(rgbcolors, firstChild5);
            }
            else if (firstChild6 != null)
            {
                result = GetHslColor(rgbcolors, firstChild6);
            }
            else
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Resolves an effect style reference's color with the same child priority and false-on-missing
    /// rule as the other reference overloads.
    /// </summary>
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* rgbcolors, EffectReference colorStructure)
    {
        bool result;
        if (colorStructure == null)
        {
            result = false;
        }
        else
        {
            OpenXmlElement openXmlElement = colorStructure;
            RgbColorModelHex firstChild = openXmlElement.GetFirstChild<RgbColorModelHex>();
            RgbColorModelPercentage firstChild2 = openXmlElement.GetFirstChild<RgbColorModelPercentage>();
            SchemeColor firstChild3 = openXmlElement.GetFirstChild<SchemeColor>();
            SystemColor firstChild4 = openXmlElement.GetFirstChild<SystemColor>();
            PresetColor firstChild5 = openXmlElement.GetFirstChild<PresetColor>();
            HslColor firstChild6 = openXmlElement.GetFirstChild<HslColor>();
            if (firstChild != null)
            {
                result = GetRgbHexColor(rgbcolors, firstChild);
            }
            else if (firstChild2 != null)
            {
                result = GetScRgbColor(rgbcolors, firstChild2);
            }
            else if (firstChild3 != null)
            {
                result = GetSchemeColor(rgbcolors, firstChild3);
            }
            else if (firstChild4 != null)
            {
                result = GetSystemColor(rgbcolors, firstChild4);
            }
            else if (firstChild5 != null)
            {
                result = GetPresetColor(rgbcolors, firstChild5);
            }
            else if (firstChild6 != null)
            {
                result = GetHslColor(rgbcolors, firstChild6);
            }
            else
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Resolves a font style reference's color with the same rules. A reference with no color child
    /// returns false, and rgbcolors is not written.
    /// </summary>
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* rgbcolors, FontReference colorStructure)
    {
        bool result;
        if (colorStructure == null)
        {
            result = false;
        }
        else
        {
            OpenXmlElement openXmlElement = colorStructure;
            RgbColorModelHex firstChild = openXmlElement.GetFirstChild<RgbColorModelHex>();
            RgbColorModelPercentage firstChild2 = openXmlElement.GetFirstChild<RgbColorModelPercentage>();
            SchemeColor firstChild3 = openXmlElement.GetFirstChild<SchemeColor>();
            SystemColor firstChild4 = openXmlElement.GetFirstChild<SystemColor>();
            PresetColor firstChild5 = openXmlElement.GetFirstChild<PresetColor>();
            HslColor firstChild6 = openXmlElement.GetFirstChild<HslColor>();
            if (firstChild != null)
            {
                result = GetRgbHexColor(rgbcolors, firstChild);
            }
            else if (firstChild2 != null)
            {
                result = GetScRgbColor(rgbcolors, firstChild2);
            }
            else if (firstChild3 != null)
            {
                result = GetSchemeColor(rgbcolors, firstChild3);
            }
            else if (firstChild4 != null)
            {
                result = GetSystemColor(rgbcolors, firstChild4);
            }
            else if (firstChild5 != null)
            {
                result = GetPresetColor(rgbcolors, firstChild5);
            }
            else if (firstChild6 != null)
            {
                result = GetHslColor(rgbcolors, firstChild6);
            }
            else
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Sets up the painter for a Word drawing shape and draws its outline. It returns the draw
    /// call's result, 0 when there is no geometry, or 9 when the properties element is missing.
    /// </summary>
    internal static unsafe int GetGeometry(XMLDrawingInterface* painter, DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties sProps, bool isPicture, bool isConnShape)
    {
        int result = 0;
        // With no properties, neither fill nor line is set on the painter, and 9 is returned
        // instead of 0.
        if (sProps == null)
        {
            result = 9;
        }
        else
        {
            // Only plain shapes get their declared fill. Pictures and connectors have fill cleared
            // through SetNoFill with a default FillRef, whatever the properties contain.
            if (!isPicture && !isConnShape)
            {
                SetShapeFill(painter, sProps);
            }
            else
            {
                SetNoFill(painter, default(FillRef));
            }
            // Line setup runs for every kind of shape. isPicture is passed along so SetShapeLine
            // can treat pictures differently.
            SetShapeLine(painter, sProps, isPicture);
            // The transform is read once and handed to whichever geometry is drawn. It may be null
            // when the shape has no xfrm element.
            Transform2D transform2D = sProps.Transform2D;
            OpenXmlElement openXmlElement = sProps;
            CustomGeometry firstChild = openXmlElement.GetFirstChild<CustomGeometry>();
            PresetGeometry firstChild2 = openXmlElement.GetFirstChild<PresetGeometry>();
            // Custom geometry is tested first, so a shape carrying both kinds is drawn from its
            // custom path. With neither present, the result is 0, but the fill and line set above
            // stay on the painter.
            result = ((firstChild == null) ? ((firstChild2 == null) ? 0 : DrawPresetGeometry(painter, firstChild2, transform2D)) : DrawCustomGeometry(painter, firstChild, transform2D));
        }
        return result;
    }

    /// <summary>
    /// Picture-namespace twin of the shape overload above. It returns 9 for missing properties,
    /// clears fill for pictures and connectors, sets the line, and then draws custom geometry
    /// before falling back to preset geometry.
    /// </summary>
    internal static unsafe int GetGeometry(XMLDrawingInterface* painter, DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties sProps, bool isPicture, bool isConnShape)
    {
        int result = 0;
        if (sProps == null)
        {
            result = 9;
        }
        else
        {
            if (!isPicture && !isConnShape)
            {
                SetShapeFill(painter, sProps);
            }
            else
            {
                SetNoFill(painter, default(FillRef));
            }
            SetShapeLine(painter, sProps, isPicture);
            Transform2D transform2D = sProps.Transform2D;
            OpenXmlElement openXmlElement = sProps;
            CustomGeometry firstChild = openXmlElement.GetFirstChild<CustomGeometry>();
            PresetGeometry firstChild2 = openXmlElement.GetFirstChild<PresetGeometry>();
            result = ((firstChild == null) ? ((firstChild2 == null) ? 0 : DrawPresetGeometry(painter, firstChild2, transform2D)) : DrawCustomGeometry(painter, firstChild, transform2D));
        }
        return result;
    }

    /// <summary>
    /// Replaces des with the typeface of the first supplemental font whose script matches the
    /// script derived from the language tag in src. fontContainer must be non-null because it is
    /// dereferenced without a check.
    /// </summary>
    internal static void GetSupplementalFont(MinorFont fontContainer, string src, ref string des)
    {
        // The language tag is converted to a script code once, before the loop, so each entry is
        // compared against the same value.
        string text = GetScriptFromLanguage(src);
        // Walks only the SupplementalFont siblings in document order. Other child elements between
        // them are skipped by NextSibling<SupplementalFont>.
        for (SupplementalFont supplementalFont = fontContainer.GetFirstChild<SupplementalFont>(); supplementalFont != null; supplementalFont = supplementalFont.NextSibling<SupplementalFont>())
        {
            // The comparison is ordinal and case-sensitive. For example, a script code "Jpan"
            // matches an entry with script "Jpan" but not one with "jpan".
            if (text == supplementalFont.Script.Value)
            {
                des = supplementalFont.Typeface.Value;
                // The first match wins, so later entries with the same script are never used. If
                // nothing matches, des keeps the value the caller passed in.
                break;
            }
        }
    }

    /// <summary>
    /// Returns true only when the major font has a Latin child. A null container leaves latinFont
    /// untouched. A container without the child overwrites latinFont with null and returns false.
    /// </summary>
    internal static unsafe bool GetLatinFont(MajorFont fontContainer, ref LatinFont latinFont)
    {
        bool result;
        if (fontContainer == null)
        {
            result = false;
        }
        else
        {
            // The ref argument is assigned before the null test of the result, so a caller's
            // previous value is lost even when false is returned.
            latinFont = fontContainer.LatinFont;
            result = latinFont != null;
        }
        return result;
    }

    /// <summary>
    /// Reads the complex-script slot of a major font. It returns false for a null container without
    /// writing complexFont, and for a missing slot after setting complexFont to null.
    /// </summary>
    internal static unsafe bool GetComplexScriptFont(MajorFont fontContainer, ref ComplexScriptFont complexFont)
    {
        bool result;
        if (fontContainer == null)
        {
            result = false;
        }
        else
        {
            complexFont = fontContainer.ComplexScriptFont;
            result = complexFont != null;
        }
        return result;
    }

    /// <summary>
    /// Reads the East Asian slot of a major font. It follows the same rules: the ref is untouched
    /// on a null container and set to null when the slot is absent.
    /// </summary>
    internal static unsafe bool GetEastAsianFont(MajorFont fontContainer, ref EastAsianFont eastAsianFont)
    {
        bool result;
        if (fontContainer == null)
        {
            result = false;
        }
        else
        {
            eastAsianFont = fontContainer.EastAsianFont;
            result = eastAsianFont != null;
        }
        return result;
    }

    /// <summary>
    /// Major-font counterpart of the minor-font lookup above. It keeps the first typeface whose
    /// script equals GetScriptFromLanguage(src), leaves des unchanged when there is no match, and
    /// requires a non-null container.
    /// </summary>
    internal static void GetSupplementalFont(MajorFont fontContainer, string src, ref string des)
    {
        string text = GetScriptFromLanguage(src);
        for (SupplementalFont supplementalFont = fontContainer.GetFirstChild<SupplementalFont>(); supplementalFont != null; supplementalFont = supplementalFont.NextSibling<SupplementalFont>())
        {
            if (text == supplementalFont.Script.Value)
            {
                des = supplementalFont.Typeface.Value;
                break;
            }
        }
    }

    /// <summary>
    /// Minor-font version of the Latin getter. It returns true only if the Latin child exists and
    /// writes latinFont whenever the container is non-null, including writing null.
    /// </summary>
    internal static unsafe bool GetLatinFont(MinorFont fontContainer, ref LatinFont latinFont)
    {
        bool result;
        if (fontContainer == null)
        {
            result = false;
        }
        else
        {
            latinFont = fontContainer.LatinFont;
            result = latinFont != null;
        }
        return result;
    }

    /// <summary>
    /// Minor-font complex-script getter. A null container returns false without assigning.
    /// Otherwise complexFont receives the child or null, and the result reports which.
    /// </summary>
    internal static unsafe bool GetComplexScriptFont(MinorFont fontContainer, ref ComplexScriptFont complexFont)
    {
        bool result;
        if (fontContainer == null)
        {
            result = false;
        }
        else
        {
            complexFont = fontContainer.ComplexScriptFont;
            result = complexFont != null;
        }
        return result;
    }

    /// <summary>
    /// Minor-font East Asian getter with the same contract: it assigns whenever the container
    /// exists and returns whether the assigned value is non-null.
    /// </summary>
    internal static unsafe bool GetEastAsianFont(MinorFont fontContainer, ref EastAsianFont eastAsianFont)
    {
        bool result;
        if (fontContainer == null)
        {
            result = false;
        }
        else
        {
            eastAsianFont = fontContainer.EastAsianFont;
            result = eastAsianFont != null;
        }
        return result;
    }

    /// <summary>
    /// Copies alignment, indentation and line spacing from a style's base paragraph properties into
    /// xmlpara. A null properties element changes nothing.
    /// </summary>
    internal static unsafe void ApplyParagraphProperties(DocumentFormat.OpenXml.Wordprocessing.ParagraphPropertiesBaseStyle paraProps, XMLTextParagraph* xmlpara, double fontSize)
    {
        if (paraProps != null)
        {
            // Each property is applied only when its element is present. A missing one skips its
            // helper, so the matching values in xmlpara are not touched here.
            if (paraProps.Justification != null)
            {
                // The paragraph pointer is reinterpreted as ParaAlign*, so the alignment is
                // written at the start of the XMLTextParagraph structure. The structure's layout
                // must keep that field first for this to land correctly.
                GetParagraphAlignment(paraProps.Justification, (ParaAlign*)xmlpara);
            }
            if (paraProps.Indentation != null)
            {
                ApplyIndentation(paraProps.Indentation, xmlpara);
            }
            // Only spacing receives fontSize, so spacing rules can be resolved against the current
            // font size. Alignment and indentation do not depend on it.
            if (paraProps.SpacingBetweenLines != null)
            {
                ApplySpacing(paraProps.SpacingBetweenLines, xmlpara, fontSize);
            }
        }
    }

    /// <summary>
    /// Same three-step application for a style's own paragraph properties: justification through
    /// the ParaAlign cast, then indentation, then spacing with fontSize. Each step runs only if its
    /// element exists.
    /// </summary>
    internal static unsafe void ApplyParagraphProperties(DocumentFormat.OpenXml.Wordprocessing.StyleParagraphProperties paraProps, XMLTextParagraph* xmlpara, double fontSize)
    {
        if (paraProps != null)
        {
            if (paraProps.Justification != null)
            {
                GetParagraphAlignment(paraProps.Justification, (ParaAlign*)xmlpara);
            }
            if (paraProps.Indentation != null)
            {
                ApplyIndentation(paraProps.Indentation, xmlpara);
            }
            if (paraProps.SpacingBetweenLines != null)
            {
                ApplySpacing(paraProps.SpacingBetweenLines, xmlpara, fontSize);
            }
        }
    }

    /// <summary>
    /// Same three-step application for direct paragraph properties. Absent elements are skipped,
    /// and a null element leaves xmlpara unchanged.
    /// </summary>
    internal static unsafe void ApplyParagraphProperties(DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties paraProps, XMLTextParagraph* xmlpara, double fontSize)
    {
        if (paraProps != null)
        {
            if (paraProps.Justification != null)
            {
                GetParagraphAlignment(paraProps.Justification, (ParaAlign*)xmlpara);
            }
            if (paraProps.Indentation != null)
            {
                ApplyIndentation(paraProps.Indentation, xmlpara);
            }
            if (paraProps.SpacingBetweenLines != null)
            {
                ApplySpacing(paraProps.SpacingBetweenLines, xmlpara, fontSize);
            }
        }
    }

    /// <summary>
    /// Returns the pointer it receives, unchanged.
    /// </summary>
    internal static unsafe byte* Forward(byte* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies one byte from _V0 to _Ptr when _Ptr is non-null, and does nothing for a null target.
    /// </summary>
    internal static unsafe void ConstructGuarded(std.ef* allocator, byte* _Ptr, byte* _V0)
    {
        // The original target is kept in ptr for the cleanup call in the finally block.
        byte* ptr = _Ptr;
        // The flag becomes true once the try body finishes without throwing. The finally block
        // checks it to detect an exception.
        bool flag = false;
        try
        {
            // Both branches set the flag. delete therefore runs only when reading _V0 or writing
            // _Ptr throws before the flag is set.
            if (_Ptr != null)
            {
                *_Ptr = *_V0;
                flag = true;
            }
            else
            {
                flag = true;
            }
        }
        finally
        {
            // When the flag is still false, an exception is propagating. delete is called on the
            // target and the exception continues to the caller.
            if (!flag)
            {
                delete(ptr, _Ptr);
            }
        }
    }

    /// <summary>
    /// Copies one byte from _V0 into _Ptr with no exception handling. A null _Ptr makes it a no-op,
    /// and _V0 is read only when _Ptr is non-null.
    /// </summary>
    internal static unsafe void Construct(std.ef* allocator, byte* _Ptr, byte* _V0)
    {
        if (_Ptr != null)
        {
            *_Ptr = *_V0;
        }
    }

    /// <summary>
    /// Resolves the color of theme accent 1 into rgbcolors. It uses the same child priority as the
    /// fill overload: hex, percentage, scheme, system, preset, HSL. It returns false for a null
    /// accent or one without a color child.
    /// </summary>
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* rgbcolors, Accent1Color colorStructure)
    {
        bool result;
        if (colorStructure == null)
        {
            result = false;
        }
        else
        {
            RgbColorModelHex firstChild = colorStructure.GetFirstChild<RgbColorModelHex>();
            RgbColorModelPercentage firstChild2 = colorStructure.GetFirstChild<RgbColorModelPercentage>();
            SchemeColor firstChild3 = colorStructure.GetFirstChild<SchemeColor>();
            SystemColor firstChild4 = colorStructure.GetFirstChild<SystemColor>();
            PresetColor firstChild5 = colorStructure.GetFirstChild<PresetColor>();
            HslColor firstChild6 = colorStructure.GetFirstChild<HslColor>();
            if (firstChild != null)
            {
                result = GetRgbHexColor(rgbcolors, firstChild);
            }
            else if (firstChild2 != null)
            {
                result = GetScRgbColor(rgbcolors, firstChild2);
            }
            else if (firstChild3 != null)
            {
                result = GetSchemeColor(rgbcolors, firstChild3);
            }
            else if (firstChild4 != null)
            {
                result = GetSystemColor(rgbcolors, firstChild4);
            }
            else if (firstChild5 != null)
            {
                result = GetPresetColor(rgbcolors, firstChild5);
            }
            else if (firstChild6 != null)
            {
                result = GetHslColor(rgbcolors, firstChild6);
            }
            else
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Resolves the color of theme accent 2 with the same priority and return rules. Only the first
    /// present kind in that order is converted.
    /// </summary>
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* rgbcolors, Accent2Color colorStructure)
    {
        bool result;
        if (colorStructure == null)
        {
            result = false;
        }
        else
        {
            RgbColorModelHex firstChild = colorStructure.GetFirstChild<RgbColorModelHex>();
            RgbColorModelPercentage firstChild2 = colorStructure.GetFirstChild<RgbColorModelPercentage>();
            SchemeColor firstChild3 = colorStructure.GetFirstChild<SchemeColor>();
            SystemColor firstChild4 = colorStructure.GetFirstChild<SystemColor>();
            PresetColor firstChild5 = colorStructure.GetFirstChild<PresetColor>();
            HslColor firstChild6 = colorStructure.GetFirstChild<HslColor>();
            if (firstChild != null)
            {
                result = GetRgbHexColor(rgbcolors, firstChild);
            }
            else if (firstChild2 != null)
            {
                result = GetScRgbColor(rgbcolors, firstChild2);
            }
            else if (firstChild3 != null)
            {
                result = GetSchemeColor(rgbcolors, firstChild3);
            }
            else if (firstChild4 != null)
            {
                result = GetSystemColor(rgbcolors, firstChild4);
            }
            else if (firstChild5 != null)
            {
                result = GetPresetColor(rgbcolors, firstChild5);
            }
            else if (firstChild6 != null)
            {
                result = GetHslColor(rgbcolors, firstChild6);
            }
            else
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Resolves the color of theme accent 3 the same way. A null accent or one without a recognized
    /// child returns false and leaves rgbcolors unwritten.
    /// </summary>
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* rgbcolors, Accent3Color colorStructure)
    {
        bool result;
        if (colorStructure == null)
        {
            result = false;
        }
        else
        {
            RgbColorModelHex firstChild = colorStructure.GetFirstChild<RgbColorModelHex>();
            RgbColorModelPercentage firstChild2 = colorStructure.GetFirstChild<RgbColorModelPercentage>();
            SchemeColor firstChild3 = colorStructure.GetFirstChild<SchemeColor>();
            SystemColor firstChild4 = colorStructure.GetFirstChild<SystemColor>();
            PresetColor firstChild5 = colorStructure.GetFirstChild<PresetColor>();
            HslColor firstChild6 = colorStructure.GetFirstChild<HslColor>();
            if (firstChild != null)
            {
                result = GetRgbHexColor(rgbcolors, firstChild);
            }
            else if (firstChild2 != null)
            {
                result = GetScRgbColor(rgbcolors, firstChild2);
            }
            else if (firstChild3 != null)
            {
                result = GetSchemeColor(rgbcolors, firstChild3);
            }
            else if (firstChild4 != null)
            {
                result = GetSystemColor(rgbcolors, firstChild4);
            }
            else if (firstChild5 != null)
            {
                result = GetPresetColor(rgbcolors, firstChild5);
            }
            else if (firstChild6 != null)
            {
                result = GetHslColor(rgbcolors, firstChild6);
            }
            else
            {
                result = false;
            }
        }
        return result;
    }

    /// <summary>
    /// Resolves the color of theme accent 4 the same way. For example, an accent holding only an
    /// HslColor falls through the five earlier tests and is converted by GetHslColor.
    /// </summary>
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* rgbcolors, Accent4Color colorStructure)
    {
        bool result;
        if (colorStructure == null)
        {
            result = false;
        }
        else
        {
            RgbColorModelHex firstChild = colorStructure.GetFirstChild<RgbColorModelHex>();
            RgbColorModelPercentage firstChild2 = colorStructure.GetFirstChild<RgbColorModelPercentage>();
            SchemeColor firstChild3 = colorStructure.GetFirstChild<SchemeColor>();
            SystemColor firstChild4 = colorStructure.GetFirstChild<SystemColor>();
            PresetColor firstChild5 = colorStructure.GetFirstChild<PresetColor>();
            HslColor firstChild6 = colorStructure.GetFirstChild<HslColor>();
            if (firstChild != null)
            {
                result = GetRgbHexColor(rgbcolors, firstChild);
            }
            else if (firstChild2 != null)
            {
                result = GetScRgbColor(rgbcolors, firstChild2);
            }
            else if (firstChild3 != null)
            {
                result = GetSchemeColor(rgbcolors, firstChild3);
            }
            else if (firstChild4 != null)
            {
                result = GetSystemColor(rgbcolors, firstChild4);
            }
            else if (firstChild5 != null)
            {
                result = GetPresetColor(rgbcolors, firstChild5);
            }
            else if (firstChild6 != null)
            {
                result = GetHslColor(rgbcolors, firstChild6);
            }
            else
            {
                result = false;
            }
        }
        return result;
    }
}
