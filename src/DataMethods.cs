/*
 * Resolves WordprocessingML formatting into native paragraph, run and colour structures reached
 * through unsafe pointers, and walks body content to draw paragraphs, runs and content controls.
 * Run and paragraph formatting is layered: document defaults, then each style's basedOn chain from
 * the furthest ancestor inward, then the style itself, with FindStyle and GetDocDefaults looking
 * up the styles part. The drawing methods dispatch on an element's XML local name ("p", "r",
 * "sdt"), recurse into content-control bodies and merge child results with bitwise OR. Colours
 * come from highlight names, theme slots or DrawingML colour children, each written into an
 * XMLRGBAColor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using System.IO.Packaging;
using System.Drawing;
using System.Drawing.Imaging;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;

using openxmlapi;

using APIDOCUMENT=System.UInt32;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using ParagraphProperties = DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties;
using Highlight = DocumentFormat.OpenXml.Wordprocessing.Highlight;
using Style = DocumentFormat.OpenXml.Wordprocessing.Style;
using FontSize = DocumentFormat.OpenXml.Wordprocessing.FontSize;
using Hyperlink = DocumentFormat.OpenXml.Drawing.Hyperlink;
using ForegroundColor = DocumentFormat.OpenXml.Drawing.ForegroundColor;
using BackgroundColor = DocumentFormat.OpenXml.Drawing.BackgroundColor;

internal partial class Module1
{
    /// <summary>
    /// Maps a run's highlight value to a six-digit RRGGBB string and hands it to GetHexColor, which
    /// fills color. A null highlight returns false without touching color. The result is
    /// GetHexColor's own result, so a false from it reaches the caller unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetHighlightColor(Highlight highlight, XMLRGBAColor* color)
    {
        if (highlight == null)
            return false;

        string retVal;

        // Only the fifteen named values below are mapped. None and any other value hit default and
        // return false, leaving color unwritten.
        switch (highlight.Val.Value)
        {
            case HighlightColorValues.Black:
                retVal = "000000";		// RGB (0, 0, 0)
                break;
            case HighlightColorValues.Blue:
                retVal = "0000FF";		// RGB (0, 0, 255)
                break;
            case HighlightColorValues.Cyan:
                retVal = "00FFFF";		// RGB (0, 255, 255)
                break;
            case HighlightColorValues.Green:
                retVal = "00FF00";		// RGB (0, 255, 0)
                break;
            case HighlightColorValues.Magenta:
                retVal = "FF00FF";		// RGB (255, 0, 255)
                break;
            case HighlightColorValues.Red:
                retVal = "FF0000";		// RGB (255, 0, 0)
                break;
            case HighlightColorValues.Yellow:
                retVal = "FFFF00";		// RGB (255, 255, 0)
                break;
            case HighlightColorValues.White:
                retVal = "FFFFFF";		// RGB (255, 255, 255)
                break;
            case HighlightColorValues.DarkBlue:
                retVal = "00008B";		// RGB (0, 0, 139)
                break;
            case HighlightColorValues.DarkCyan:
                retVal = "008B8B";		// RGB (0, 139, 139)
                break;
            case HighlightColorValues.DarkGreen:
                retVal = "006400";		// RGB (0, 100, 0)
                break;
            case HighlightColorValues.DarkMagenta:
                retVal = "800080";		// RGB (128, 0, 128)
                break;
            case HighlightColorValues.DarkRed:
                retVal = "8B0000";		// RGB (139, 0, 0)
                break;
            case HighlightColorValues.DarkYellow:
                retVal = "808000";		// RGB (128, 128, 0)
                break;
            case HighlightColorValues.DarkGray:
                retVal = "A9A9A9";		// RGB (169, 169, 169)
                break;
            case HighlightColorValues.LightGray:
                retVal = "D3D3D3";		// RGB (211, 211, 211)
                break;
            default:
                return false;
        }
        return GetHexColor(color, retVal);
    }
    /// <summary>
    /// Applies the run properties under docDefaults/rPrDefault/rPr to xmlrun. If the defaults, the
    /// rPrDefault element or its rPr child is absent, it returns false before touching xmlrun. When
    /// it succeeds it reports true whatever ApplyWordRunProperties does.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ApplyDocDefaultRunProperties(XMLTextRun* xmlrun)
    {
        DocDefaults docDefaultStyle = null;
        RunPropertiesDefault runDefaultProps;
        RunPropertiesBaseStyle runBaseStyle;

        // Get the Paragraph and Run Properties
        if (!GetDocDefaults(ref docDefaultStyle))
            return false;

        runDefaultProps = docDefaultStyle.RunPropertiesDefault;
        if (runDefaultProps == null)
            return false;
        runBaseStyle = runDefaultProps.RunPropertiesBaseStyle;
        if (runBaseStyle == null)
            return false;

        // Set Attributes for the Default Style
        ApplyWordRunProperties(runBaseStyle, xmlrun);
        return true;
    }
    /// <summary>
    /// Applies a style's run properties to xmlrun after first recursing through that style's own
    /// basedOn link. For Heading1 based on Normal, Normal's run properties go in first and
    /// Heading1's last. So when ApplyWordRunProperties assigns a field, the most derived style's
    /// value is the one left. The recursive call's result is ignored. False here only means this
    /// level had no basedOn, no matching style or no run properties, and ancestors may already have
    /// been applied.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ApplyBasedOnRunProperties(BasedOn basedOnStyle, XMLTextRun* xmlrun)
    {
        Style basedOn = null;
        BasedOn tmpBasedOnStyle;
        StyleRunProperties basedOnRunProps;

        if (basedOnStyle == null)
            return false;

        if (!FindStyle(basedOnStyle, ref basedOn))
            return false;

        // Look to see if there is further a BasedOn to interpert
        tmpBasedOnStyle = basedOn.BasedOn;
        if (tmpBasedOnStyle != null)
            ApplyBasedOnRunProperties(tmpBasedOnStyle, xmlrun);

        // Set Attributes for the Based On
        basedOnRunProps = basedOn.StyleRunProperties;
        if (basedOnRunProps == null)
            return false;

        ApplyWordRunProperties(basedOnRunProps, xmlrun);
        return true;
    }
    /// <summary>
    /// Applies run formatting from a paragraph's pStyle to xmlrun. The style's basedOn chain goes
    /// first through ApplyBasedOnRunProperties, then the style's own rPr. It returns false when the
    /// id is null, the style isn't found or the style has no rPr. In that last case the inherited
    /// chain has already been applied.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ApplyParagraphStyleRunProperties(ParagraphStyleId paraStyleID, XMLTextRun* xmlrun)
    {
        Style paraStyle = null;
        BasedOn basedOnStyle;
        StyleRunProperties runStyle;

        if (paraStyleID == null)
            return false;

        if (!FindStyle(paraStyleID, ref paraStyle))
            return false;

        // Look to see if there is a Based On Style to Interpert First
        basedOnStyle = paraStyle.BasedOn;
        if (basedOnStyle != null)
            ApplyBasedOnRunProperties(basedOnStyle, xmlrun);

        runStyle = paraStyle.StyleRunProperties;
        if (runStyle == null)
            return false;

        ApplyWordRunProperties(runStyle, xmlrun);

        return true;
    }
    /// <summary>
    /// Draws one child of an inline content control. Runs go to DrawRun and nested "sdt" elements
    /// to DrawSdtRun, which recurses back here. A null element or one with no local name returns
    /// 28. Any other element is skipped and returns 0.
    /// </summary>
    internal static unsafe int DrawSdtElement(XMLDrawingInterface* painter, OpenXmlElement sdtElement, ParagraphStyleId paraStyleID, [MarshalAs(UnmanagedType.U1)] bool doesParaContainText, [MarshalAs(UnmanagedType.U1)] bool doesBodyContainText)
    {
        string nodeName;

        if (sdtElement == null)
            return 28;
        nodeName = sdtElement.LocalName;
        if (nodeName == null)
            return 28;

        if (nodeName == "r")
        {
            // The `as` cast yields null if an "r" element isn't a Run instance, and that null is
            // passed on to DrawRun.
            var runElement = sdtElement as Run;
            return DrawRun(painter, runElement, paraStyleID, doesParaContainText, doesBodyContainText);
        }
        else if (nodeName == "sdt")
        {
            var sdtRun = sdtElement as SdtRun;
            return DrawSdtRun(painter, sdtRun, paraStyleID, doesParaContainText, doesBodyContainText);
        }

        // Other element ignored at this point
        return 0;
    }

    /// <summary>
    /// Draws every child of an inline content control's sdtContent with the same paragraph style
    /// and text flags. A null control or one without sdtContent returns 28.
    /// </summary>
    internal static unsafe int DrawSdtRun(XMLDrawingInterface* painter, SdtRun sdtrun, ParagraphStyleId paraStyleID, [MarshalAs(UnmanagedType.U1)] bool doesParaContainText, [MarshalAs(UnmanagedType.U1)] bool doesBodyContainText)
    {
        int errorCode = 0;
        if (sdtrun == null)
            return 28;
        var sdtContentRun = sdtrun.SdtContentRun;
        if (sdtContentRun == null)
            return 28;

        foreach (var subEle in sdtContentRun.Elements())
        {
            // OR merges the children's codes. Children returning 0 and 28 give 28, but 27 and 28
            // give 31. A nonzero result shows that some child returned nonzero, not which code it
            // was.
            errorCode = errorCode | DrawSdtElement(painter, subEle, paraStyleID, doesParaContainText, doesBodyContainText);
        }

        return errorCode;
    }

    /// <summary>
    /// Paragraph-level counterpart of ApplyDocDefaultRunProperties. It applies
    /// docDefaults/pPrDefault/pPr to xmlpara and passes fontSize through to
    /// ApplyParagraphProperties. Any missing level returns false with xmlpara untouched.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ApplyDocDefaultParagraphProperties(XMLTextParagraph* xmlpara, double fontSize)
    {
        DocDefaults docDefaultStyle = null;
        ParagraphPropertiesDefault paraDefaultProps;
        ParagraphPropertiesBaseStyle paraBaseStyle;

        // Get the Paragraph and Run Properties
        if (!GetDocDefaults(ref docDefaultStyle))
            return false;

        paraDefaultProps = docDefaultStyle.ParagraphPropertiesDefault;
        if (paraDefaultProps == null)
            return false;
        paraBaseStyle = paraDefaultProps.ParagraphPropertiesBaseStyle;
        if (paraBaseStyle == null)
            return false;

        // Set Attributes for the Default Style
        ApplyParagraphProperties(paraBaseStyle, xmlpara, fontSize);
        return true;
    }
    /// <summary>
    /// Reads the font size set on the paragraph mark (pPr/rPr/sz) into *fontSize, in points.
    /// *fontSize is written only when true is returned. A missing pPr, mark properties, sz element
    /// or sz value leaves the caller's value as it was.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetParagraphMarkFontSize(ParagraphProperties paraProps, double* fontSize)
    {
        FontSize fontSizeProperty;
        ParagraphMarkRunProperties markerProps;

        if (paraProps == null)
            return false;

        markerProps = paraProps.ParagraphMarkRunProperties;
        if (markerProps == null)
            return false;

        // Only the first sz child is read, e.g. a value of 24 half-points gives 12.0.
        fontSizeProperty = markerProps.GetFirstChild<FontSize>();
        if (fontSizeProperty != null && fontSizeProperty.Val != null)
        {
            //  Font size is specified in half-points; divide by 2 to get size in pts.
            *fontSize = System.Convert.ToDouble(fontSizeProperty.Val.Value) * 0.5;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Reads the document-wide default font size from docDefaults/rPrDefault/rPr/sz and writes it
    /// to *fontSize in points, e.g. 22 becomes 11.0. Any missing level returns false without
    /// writing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetDocDefaultFontSize(double* fontSize)
    {
        DocDefaults docDefaultStyle = null;
        RunPropertiesDefault runDefaultProps;
        RunPropertiesBaseStyle runBaseStyle;

        // Get the Paragraph and Run Properties
        if (!GetDocDefaults(ref docDefaultStyle))
            return false;

        runDefaultProps = docDefaultStyle.RunPropertiesDefault;
        if (runDefaultProps == null)
            return false;
        runBaseStyle = runDefaultProps.RunPropertiesBaseStyle;
        if (runBaseStyle == null)
            return false;

        if (runBaseStyle.FontSize == null)
            return false;

        *fontSize = System.Convert.ToDouble(runBaseStyle.FontSize.Val.Value) * 0.5;

        return true;
    }
    /// <summary>
    /// Reads sz from a style's run properties into *fontSize in points, e.g. 28 gives 14.0. A null
    /// style, missing sz or missing value returns false and leaves *fontSize unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetStyleFontSize(StyleRunProperties runProps, double* fontSize)
    {
        FontSize fontSizeProperty;

        if (runProps == null)
            return false;

        // Check the Font Size here
        fontSizeProperty = runProps.FontSize;
        if (fontSizeProperty != null && fontSizeProperty.Val != null)
        {
            //  Font size is specified in half-points; divide by 2 to get size in pts.
            *fontSize = System.Convert.ToDouble(fontSizeProperty.Val.Value) * 0.5;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Applies a paragraph style's paragraph formatting to xmlpara and may update the caller's font
    /// size. The style's own sz overwrites *fontSize first. Then the basedOn chain's paragraph
    /// properties are applied, then the style's own pPr, both using that size. If the style has no
    /// sz, the caller's incoming size is used unchanged, because the basedOn styles' sizes are not
    /// read here. False is returned when the style has no pPr, even though the size and inherited
    /// properties may already have changed.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ApplyParagraphStyle(ParagraphStyleId paraStyleID, XMLTextParagraph* xmlpara, double* fontSize)
    {
        Style paraStyle = null;
        StyleRunProperties runStyle;
        BasedOn basedOnStyle;
        StyleParagraphProperties paraStyleProps;

        if (paraStyleID == null)
            return false;

        // Get the Style
        if (!FindStyle(paraStyleID, ref paraStyle))
            return false;

        // The size is read before any properties are applied so the basedOn and own-property
        // passes both see the style's size.
        runStyle = paraStyle.StyleRunProperties;
        if (runStyle != null)
            GetStyleFontSize(runStyle, fontSize);

        basedOnStyle = paraStyle.BasedOn;
        if (basedOnStyle != null)
            ApplyBasedOnParagraphProperties(basedOnStyle, xmlpara, *fontSize);

        paraStyleProps = paraStyle.StyleParagraphProperties;
        if (paraStyleProps == null)
            return false;

        ApplyParagraphProperties(paraStyleProps, xmlpara, *fontSize);

        return true;
    }
    /// <summary>
    /// Same dispatch as DrawSdtElement, but for direct children of a paragraph. A null element
    /// returns 27 instead of 28, and a nameless one 28. Elements other than runs and inline content
    /// controls are skipped and return 0.
    /// </summary>
    internal static unsafe int DrawParagraphElement(XMLDrawingInterface* painter, OpenXmlElement paraElement, ParagraphStyleId paraStyleID, [MarshalAs(UnmanagedType.U1)] bool doesParaContainText, [MarshalAs(UnmanagedType.U1)] bool doesBodyContainText)
    {
        string nodeName;

        if (paraElement == null)
            return 27;
        nodeName = paraElement.LocalName;
        if (nodeName == null)
            return 28;

        if (nodeName == "r")
        {
            var runElement = paraElement as Run;
            return DrawRun(painter, runElement, paraStyleID, doesParaContainText, doesBodyContainText);
        }
        else if (nodeName == "sdt")
        {
            var sdtRun = paraElement as SdtRun;
            return DrawSdtRun(painter, sdtRun, paraStyleID, doesParaContainText, doesBodyContainText);
        }

        // Other element ignored at this point
        return 0;
    }
    /// <summary>
    /// Draws one block-level element inside a content-control body. Paragraphs go to DrawParagraph
    /// with the caller's margin flag and block controls to DrawSdtBlock, so nested controls
    /// recurse. A null element returns 33 and a nameless one 25. Other names, such as tables,
    /// return 0.
    /// </summary>
    internal static unsafe int DrawBlockElement(XMLDrawingInterface* painter, OpenXmlElement element, [MarshalAs(UnmanagedType.U1)] bool doesUseMargins, [MarshalAs(UnmanagedType.U1)] bool doesBodyContainText)
    {
        string nodeName;
        int retVal = 0;

        if (element == null)
            return 33;
        nodeName = element.LocalName;
        if (nodeName == null)
            return 25;

        if (nodeName == "p")
        {
            var paraElement = element as Paragraph;

            // Any exception from drawing is swallowed so the remaining elements still draw. The
            // element then reports 0, the same as success.
            try
            {
                retVal = DrawParagraph(painter, paraElement, doesUseMargins, doesBodyContainText);
            }
            catch (Exception)
            {
                // Ignore Drawing Problems and continue
            }
        }
        else if (nodeName == "sdt")
        {
            var blockElement = element as SdtBlock;

            try
            {
                retVal = DrawSdtBlock(painter, blockElement, doesUseMargins, doesBodyContainText);
            }
            catch (Exception)
            {
                // Ignore Drawing Problems and continue
            }
        }

        return retVal;
    }
    /// <summary>
    /// Draws each block-level child of a block content control through DrawBlockElement and ORs
    /// their codes together. A null control or a missing sdtContent returns 0, unlike the inline
    /// DrawSdtRun, which returns 28.
    /// </summary>
    internal static unsafe int DrawSdtBlock(XMLDrawingInterface* painter, SdtBlock block, [MarshalAs(UnmanagedType.U1)] bool doesUseMargins, [MarshalAs(UnmanagedType.U1)] bool doesBodyContainText)
    {
        int retVal = 0;
        if (block == null || block.SdtContentBlock == null)
            return 0;

        foreach (var subElem in block.SdtContentBlock.Elements())
        {
            retVal = retVal | DrawBlockElement(painter, subElem, doesUseMargins, doesBodyContainText);
        }

        return retVal;
    }
    /// <summary>
    /// Entry point for one top-level body element. It behaves like DrawBlockElement, except that
    /// paragraphs and block controls are always drawn with margins on and a null or nameless
    /// element returns 25. Exceptions during drawing are swallowed and yield 0.
    /// </summary>
    internal static unsafe int DrawBodyElement(XMLDrawingInterface* painter, OpenXmlElement element, [MarshalAs(UnmanagedType.U1)] bool doesBodyContainText)
    {
        string nodeName;
        int retVal = 0;

        if (element == null)
            return 25;
        nodeName = element.LocalName;
        if (nodeName == null)
            return 25;

        if (nodeName == "p")
        {
            var paraElement = element as Paragraph;

            try
            {
                retVal = DrawParagraph(painter, paraElement, true, doesBodyContainText);
            }
            catch (Exception)
            {
                // Ignore Drawing Problems and continue
            }
        }
        else if (nodeName == "sdt")
        {
            var blockElement = element as SdtBlock;

            try
            {
                retVal = DrawSdtBlock(painter, blockElement, true, doesBodyContainText);
            }
            catch (Exception)
            {
                // Ignore Drawing Problems and continue
            }
        }

        return retVal;
    }
    /// <summary>
    /// Finds the first Choice branch of an mc:AlternateContent element and looks for a
    /// Wordprocessing Drawing with an anchor, i.e. a floating drawing. If the anchor has a
    /// relativeHeight, it writes the behindDoc flag to *behindDoc and returns that height, which
    /// orders floating drawings. Inline drawings, a missing Choice or a missing relativeHeight
    /// return 0 and leave *behindDoc untouched.
    /// </summary>
    internal static unsafe uint GetBehindDoc(AlternateContent element, bool* behindDoc)
    {
        var choice = element.GetFirstChild<AlternateContentChoice>();
        if (choice != null)
        {
            var drawing = choice.GetFirstChild<DocumentFormat.OpenXml.Wordprocessing.Drawing>();
            if (drawing != null)
            {
                var anchor = drawing.Anchor;
                if (anchor != null)
                {
                    if (anchor.RelativeHeight != null)
                    {
                        *behindDoc = anchor.BehindDoc.Value;
                        return anchor.RelativeHeight.Value;
                    }
                }
            }
        }
        return 0;
    }
    /// <summary>
    /// For a paragraph, passes each direct child to SortAlternateContent along with the behind and
    /// front lists, which that method fills. Elements other than paragraphs are ignored. The return
    /// value is false in every path, so callers learn the outcome only from the two lists.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool SortFloatingDrawings(OpenXmlElement element, List<OpenXmlElement> behind, List<OpenXmlElement> front)
    {
        string nodeName = element.LocalName;
        if (nodeName == null)
            return false;

        if (nodeName == "p")
        {
            var para = (Paragraph)element;
            foreach (var subElem in para.Elements())
            {
                SortAlternateContent(subElem, behind, front);
            }
        }
        return false;
    }

    /// <summary>
    /// Reports whether any direct child of a Word drawing group has text, according to
    /// ShapeElementContainsText. It stops at the first child that does. A null group or one with no
    /// children returns false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ContainsText(DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.WordprocessingGroup group)
    {
        if (group == null)
            return false;

        foreach (var subElement in group.Elements())
        {
            if (ShapeElementContainsText(subElement))
                return true;
        }

        return false;
    }
    /// <summary>
    /// Same test as the WordprocessingGroup overload, applied to the children of a group shape.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ContainsText(DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.GroupShape group)
    {
        if (group == null)
            return false;

        foreach (var subElement in group.Elements())
        {
            if (ShapeElementContainsText(subElement))
                return true;
        }

        return false;
    }
    /// <summary>
    /// Each GetThemeSlotColor overload resolves one theme colour slot into theColor. A null slot
    /// returns false. The six accent slots go to a GetColorByColorStructure overload for their
    /// type, while the light, dark and hyperlink slots use their own calculate helpers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetThemeSlotColor(XMLRGBAColor* theColor, Accent1Color sColor)
    {
        if (sColor == null)
            return false;

        return GetColorByColorStructure(theColor, sColor);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetThemeSlotColor(XMLRGBAColor* theColor, Accent2Color sColor)
    {
        if (sColor == null)
            return false;

        return GetColorByColorStructure(theColor, sColor);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetThemeSlotColor(XMLRGBAColor* theColor, Accent3Color sColor)
    {
        if (sColor == null)
            return false;

        return GetColorByColorStructure(theColor, sColor);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetThemeSlotColor(XMLRGBAColor* theColor, Accent4Color sColor)
    {
        if (sColor == null)
            return false;

        return GetColorByColorStructure(theColor, sColor);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetThemeSlotColor(XMLRGBAColor* theColor, Accent5Color sColor)
    {
        if (sColor == null)
            return false;

        return GetColorByColorStructure(theColor, sColor);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetThemeSlotColor(XMLRGBAColor* theColor, Accent6Color sColor)
    {
        if (sColor == null)
            return false;

        return GetColorByColorStructure(theColor, sColor);
    }
    /// <summary>
    /// Light, dark, hyperlink and followed-hyperlink slots are resolved by dedicated helpers rather
    /// than the generic colour-structure lookup.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetThemeSlotColor(XMLRGBAColor* theColor, Light1Color sColor)
    {
        if (sColor == null)
            return false;

        return calculateLight1Color(theColor, sColor);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetThemeSlotColor(XMLRGBAColor* theColor, Light2Color sColor)
    {
        if (sColor == null)
            return false;

        return calculateLight2Color(theColor, sColor);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetThemeSlotColor(XMLRGBAColor* theColor, Dark1Color sColor)
    {
        if (sColor == null)
            return false;

        return calculateDark1Color(theColor, sColor);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetThemeSlotColor(XMLRGBAColor* theColor, Dark2Color sColor)
    {
        if (sColor == null)
            return false;

        return calculateDark2Color(theColor, sColor);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetThemeSlotColor(XMLRGBAColor* theColor, Hyperlink sColor)
    {
        if (sColor == null)
            return false;

        return calculateHyperlink(theColor, sColor);
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetThemeSlotColor(XMLRGBAColor* theColor, FollowedHyperlinkColor sColor)
    {
        if (sColor == null)
            return false;

        return calculateFollowedHyperlinkColor(theColor, sColor);
    }
    /// <summary>
    /// Resolves a DrawingML foreground colour by taking one of its colour children, in this order:
    /// srgbClr, scrgbClr, schemeClr, sysClr, prstClr, hslClr. If both schemeClr and prstClr are
    /// present, the scheme colour wins and the preset is ignored. With no recognised child the
    /// result is false and rgbcolors is untouched.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* rgbcolors, ForegroundColor colorStructure)
    {
        if (colorStructure == null)
            return false;

        var rgbColor = colorStructure.GetFirstChild<RgbColorModelHex>();
        var rgbpColor = colorStructure.GetFirstChild<RgbColorModelPercentage>();
        var schemeColor = colorStructure.GetFirstChild<SchemeColor>();
        var systemColor = colorStructure.GetFirstChild<SystemColor>();
        var presetColor = colorStructure.GetFirstChild<PresetColor>();
        var hslColor = colorStructure.GetFirstChild<HslColor>();

        if (rgbColor != null)
            return GetRgbHexColor(rgbcolors, rgbColor);

        if (rgbpColor != null)
            return GetScRgbColor(rgbcolors, rgbpColor);

        if (schemeColor != null)
            return GetSchemeColor(rgbcolors, schemeColor);

        if (systemColor != null)
            return GetSystemColor(rgbcolors, systemColor);

        if (presetColor != null)
            return GetPresetColor(rgbcolors, presetColor);

        if (hslColor != null)
            return GetHslColor(rgbcolors, hslColor);

        return false;
    }
    /// <summary>
    /// Identical precedence to the ForegroundColor overload, applied to a background colour
    /// element.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* rgbcolors, BackgroundColor colorStructure)
    {
        if (colorStructure == null)
            return false;

        var rgbColor = colorStructure.GetFirstChild<RgbColorModelHex>();
        var rgbpColor = colorStructure.GetFirstChild<RgbColorModelPercentage>();
        var schemeColor = colorStructure.GetFirstChild<SchemeColor>();
        var systemColor = colorStructure.GetFirstChild<SystemColor>();
        var presetColor = colorStructure.GetFirstChild<PresetColor>();
        var hslColor = colorStructure.GetFirstChild<HslColor>();

        if (rgbColor != null)
            return GetRgbHexColor(rgbcolors, rgbColor);

        if (rgbpColor != null)
            return GetScRgbColor(rgbcolors, rgbpColor);

        if (schemeColor != null)
            return GetSchemeColor(rgbcolors, schemeColor);

        if (systemColor != null)
            return GetSystemColor(rgbcolors, systemColor);

        if (presetColor != null)
            return GetPresetColor(rgbcolors, presetColor);

        if (hslColor != null)
            return GetHslColor(rgbcolors, hslColor);

        return false;
    }
    /// <summary>
    /// Identical precedence to the ForegroundColor overload, applied to one stop of a gradient
    /// fill.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetColorByColorStructure(XMLRGBAColor* rgbcolors, GradientStop colorStructure)
    {
        if (colorStructure == null)
            return false;

        var rgbColor = colorStructure.GetFirstChild<RgbColorModelHex>();
        var rgbpColor = colorStructure.GetFirstChild<RgbColorModelPercentage>();
        var schemeColor = colorStructure.GetFirstChild<SchemeColor>();
        var systemColor = colorStructure.GetFirstChild<SystemColor>();
        var presetColor = colorStructure.GetFirstChild<PresetColor>();
        var hslColor = colorStructure.GetFirstChild<HslColor>();

        if (rgbColor != null)
            return GetRgbHexColor(rgbcolors, rgbColor);

        if (rgbpColor != null)
            return GetScRgbColor(rgbcolors, rgbpColor);

        if (schemeColor != null)
            return GetSchemeColor(rgbcolors, schemeColor);

        if (systemColor != null)
            return GetSystemColor(rgbcolors, systemColor);

        if (presetColor != null)
            return GetPresetColor(rgbcolors, presetColor);

        if (hslColor != null)
            return GetHslColor(rgbcolors, hslColor);

        return false;
    }
}
