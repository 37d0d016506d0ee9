/*
 * Converts Word OpenXML measurements (twips, and EMU via EmuToPoint) into points or inches and
 * writes them through caller-supplied pointers. It reads styles and section properties from the
 * main document part returned by XMLWordRef. The ContainsText overloads walk body, text-box,
 * paragraph, content-control, run, drawing and shape elements recursively, stopping at the first
 * text found. For path rendering, GetDrawMode picks a DrawMode from a path's children, and the
 * Add* methods check a segment's inputs and then dispatch on that mode. All of them share a
 * mutable lastPoint cursor, and integer results are 0 on success and a nonzero code otherwise.
 */
using System;
using openxmlapi;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;

partial class Module1
{
    /// <summary>
    /// Writes the letter-size fallback of 8.5 by 11 inches, which matches the defaults
    /// GetSectionPageSize writes before it reads a section.
    /// </summary>
    unsafe internal static void SetDefaultPageSize(double* pageWidth, double* pageHeight)
    {
        *pageWidth = 8.5;
        *pageHeight = 11;
    }
    /// <summary>
    /// Twips are twentieths of a point, so 720 twips becomes 36 points. Dividing by 20d keeps the
    /// fraction: 30 twips gives 1.5, where integer division would give 1.
    /// </summary>
    unsafe internal static void SetIndentFromTwips(Int32 indent, double* paraindent)
    {
        *paraindent = indent / 20d;
    }
    /// <summary>
    /// Unlike the twip setters, the margin is treated as EMU and converted through EmuToPoint.
    /// </summary>
    unsafe internal static void SetLeftMargin(Int32 lMargin, double* paramargLeft)
    {
        *paramargLeft = EmuToPoint(lMargin);
    }
    unsafe internal static void SetRightMargin(Int32 rMargin, double* paramargRight)
    {
        *paramargRight = EmuToPoint(rMargin);
    }
    unsafe internal static void SetSpacingFromTwips(Int32 spacing, double* xmlspacing)
    {
        *xmlspacing = spacing / 20d;
    }
    /// <summary>
    /// Gives the spacing as a multiple of the font size. For example, 240 twips is 12 points, and
    /// with a 12-point font that becomes 1.0. A zero fontSize produces infinity or NaN in double
    /// arithmetic rather than an exception.
    /// </summary>
    unsafe internal static void SetSpacingInFontSizes(Int32 spacing, double* xmlspacing, double fontSize)
    {
        *xmlspacing = spacing / 20d / fontSize;
    }
    /// <summary>
    /// Scales a count of spacingUnits-per-line by the font size. For example, 360 with 240 units
    /// per line and a 12-point font gives 1.5 × 12 = 18.
    /// </summary>
    unsafe internal static void SetSpacingFromLineUnits(Int32 spacing, double spacingUnits, double* xmlspacing, double fontSize)
    {
        *xmlspacing = spacing / spacingUnits * fontSize;
    }
    /// <summary>
    /// Gives spacing as a plain ratio, for example 360 / 240 = 1.5, with no font scaling.
    /// </summary>
    unsafe internal static void SetSpacingFromUnits(Int32 spacing, double spacingUnits, double* xmlspacing)
    {
        *xmlspacing = spacing / spacingUnits;
    }

    /// <summary>
    /// Leaves styles untouched when the document has no style part. When the part exists but has no
    /// Styles element, styles is set to null and the method returns false.
    /// </summary>
    unsafe internal static bool GetStyles(ref Styles styles)
    {
        var styleDefPart = XMLWordRef.GetMainDocumentPart().StyleDefinitionsPart;

        if (styleDefPart == null)
        {
            return false;
        }

        styles = styleDefPart.Styles;


        return styles != null;
    }

    /// <summary>
    /// Returns false if either the style part or its DocDefaults element is missing. On that second
    /// failure docDefaults is set to null.
    /// </summary>
    unsafe static internal bool GetDocDefaults(ref DocDefaults docDefaults)
    {
        Styles styles = null;

        if (!GetStyles(ref styles))
        {
            return false;
        }

        docDefaults = styles.DocDefaults;


        return docDefaults != null;
    }

    /// <summary>
    /// Compares the style's StyleId with the paragraph's style reference by exact, case-sensitive
    /// string equality.
    /// </summary>
    unsafe static internal bool IsStyleOf(ParagraphStyleId paraStyleID, Style style)
    {
        string styleId = null;
        string val = null;

        if (paraStyleID != null && style != null)
        {
            if (style.StyleId != null)
            {
                styleId = style.StyleId.Value;
            }
            if (paraStyleID.Val != null)
            {
                val = paraStyleID.Val.Value;
            }

            return styleId == val;
        }
        return false;
    }

    /// <summary>
    /// Matches the same way as the ParagraphStyleId overload, so FindStyle can resolve a basedOn
    /// reference to its parent style.
    /// </summary>
    unsafe static internal bool IsStyleOf(BasedOn basedOnStyle, Style style)
    {
        string styleId = null;
        string val = null;

        if (basedOnStyle != null && style != null)
        {
            if (style.StyleId != null)
            {
                styleId = style.StyleId.Value;
            }
            if (basedOnStyle.Val != null)
            {
                val = basedOnStyle.Val.Value;
            }

            return styleId == val;
        }

        return false;
    }

    /// <summary>
    /// Scans only the direct Style children in document order, so when ids are duplicated the
    /// earlier style wins. paraStyle is assigned only when a match is found.
    /// </summary>
    unsafe static internal bool FindStyle(ParagraphStyleId paraStyleID, ref Style paraStyle)
    {
        if (paraStyleID == null)
        {
            return false;
        }

        Styles styles = null;

        if (!GetStyles(ref styles))
        {
            return false;
        }

        foreach (var style in styles.Elements<Style>())
        {
            if (IsStyleOf(paraStyleID, style))
            {
                paraStyle = style;
                return true;
            }
        }

        return false;
    }

    unsafe static internal bool FindStyle(BasedOn basedOnStyle, ref Style paraStyle)
    {
        if (basedOnStyle == null)
        {
            return false;
        }

        Styles styles = null;

        if (!GetStyles(ref styles))
        {
            return false;
        }

        foreach (var style in styles.Elements<Style>())
        {
            if (IsStyleOf(basedOnStyle, style))
            {
                paraStyle = style;
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Only text inside the shape's first TextBoxInfo2 content counts, so a shape with geometry but
    /// no text box returns false.
    /// </summary>
    unsafe static internal bool ContainsText(WordprocessingShape shape)
    {
        if (shape == null)
        {
            return false;
        }

        TextBoxInfo2 textbox = shape.GetFirstChild<TextBoxInfo2>();

        if (textbox == null)
        {
            return false;
        }

        TextBoxContent txtboxContent = textbox.TextBoxContent;
        if (txtboxContent != null)
        {
            if (ContainsText(txtboxContent))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Dispatches on the XML local name and casts to the matching typed class. If an element has
    /// one of these names but is not that typed class, `as` yields null and the overload returns
    /// false.
    /// </summary>
    unsafe static internal bool ShapeElementContainsText(OpenXmlElement element)
    {
        if (element == null)
        {
            return false;
        }

        string localName = element.LocalName;

        switch (localName)
        {
            case "wsp": return ContainsText(element as WordprocessingShape);
            case "wgp": return ContainsText(element as DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.WordprocessingGroup);
            case "grpSp": return ContainsText(element as DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.GroupShape);
            default: return false;
        }
    }

    /// <summary>
    /// Returns true as soon as any child of GraphicData is a shape or group that contains text.
    /// </summary>
    unsafe static internal bool ContainsText(A.Graphic graphic)
    {
        if (graphic == null)
        {
            return false;
        }

        A.GraphicData graphicData = graphic.GraphicData;

        if (graphicData == null)
        {
            return false;
        }

        foreach (var child in graphicData.Elements())
        {
            if (ShapeElementContainsText(child))
            {
                return true;
            }
        }

        return false;
    }

    unsafe static internal bool ContainsText(DW.Inline inlineContent)
    {
        if (inlineContent == null)
        {
            return false;
        }

        A.Graphic graphic = inlineContent.GetFirstChild<A.Graphic>();

        if (graphic != null)
        {
            if (ContainsText(graphic))
            {
                return true;
            }
        }

        return false;
    }

    unsafe static internal bool ContainsText(DW.Anchor anchorContent)
    {
        if (anchorContent == null)
        {
            return false;
        }

        A.Graphic graphic = anchorContent.GetFirstChild<A.Graphic>();

        if (graphic != null)
        {
            if (ContainsText(graphic))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Checks the anchored graphic before the inline one. The result is the same as calling the
    /// Anchor and Inline overloads, which this method repeats inline.
    /// </summary>
    unsafe static internal bool ContainsText(Drawing drawing)
    {
        if (drawing == null)
        {
            return false;
        }

        DW.Anchor anchor = drawing.Anchor;

        if (anchor != null)
        {
            A.Graphic graphic = anchor.GetFirstChild<A.Graphic>();

            if (graphic != null)
            {
                if (ContainsText(graphic))
                {
                    return true;
                }
            }
        }

        DW.Inline inline = drawing.Inline;
        if (inline != null)
        {
            A.Graphic graphic = inline.GetFirstChild<A.Graphic>();

            if (graphic != null)
            {
                if (ContainsText(graphic))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Examines only the first Choice and the first Drawing inside it, so Fallback content is never
    /// searched.
    /// </summary>
    unsafe static internal bool ContainsText(AlternateContent alternateContent)
    {
        if (alternateContent == null)
        {
            return false;
        }

        AlternateContentChoice choice = alternateContent.GetFirstChild<AlternateContentChoice>();
        if (choice == null)
        {
            return false;
        }

        Drawing drawing = choice.GetFirstChild<Drawing>();

        return ContainsText(drawing);
    }

    /// <summary>
    /// Any direct Text child counts, even an empty one. After that, only the run's first
    /// AlternateContent and first Drawing are searched.
    /// </summary>
    unsafe static internal bool ContainsText(Run run)
    {
        if (run == null)
        {
            return false;
        }

        if (run.GetFirstChild<Text>() != null)
        {
            return true;
        }

        AlternateContent alternateContent = run.GetFirstChild<AlternateContent>();
        if (alternateContent != null)
        {
            if (ContainsText(alternateContent))
            {
                return true;
            }
        }

        Drawing drawing = run.GetFirstChild<Drawing>();
        if (drawing != null)
        {
            if (ContainsText(drawing))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Content controls can nest, so the first nested SdtRun is checked recursively. Otherwise only
    /// the first Run is tested, and only for a direct Text child, so drawings in that run are not
    /// searched here.
    /// </summary>
    unsafe static internal bool ContainsText(SdtRun sdtrun)
    {
        if (sdtrun == null)
        {
            return false;
        }

        SdtContentRun sdtContentRun = sdtrun.SdtContentRun;

        if (sdtContentRun == null)
        {
            return false;
        }

        var sdtrunChild = sdtContentRun.GetFirstChild<SdtRun>();
        if (sdtrunChild != null)
        {
            if (ContainsText(sdtrunChild))
            {
                return true;
            }
        }

        Run run = sdtContentRun.GetFirstChild<Run>();
        if (run == null)
        {
            return false;
        }

        return (run.GetFirstChild<Text>() != null);
    }

    /// <summary>
    /// Visits only direct Run and SdtRun children; runs nested inside other inline wrappers are not
    /// visited.
    /// </summary>
    unsafe static internal bool ContainsText(Paragraph para)
    {
        if (para == null)
        {
            return false;
        }

        foreach (var item in para.Elements<Run>())
        {
            if (ContainsText(item))
            {
                return true;
            }
        }

        foreach (var item in para.Elements<SdtRun>())
        {
            if (ContainsText(item))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Only paragraphs ("p") and block content controls ("sdt") can yield text; tables and any
    /// other block element return false.
    /// </summary>
    unsafe static internal bool BlockContainsText(OpenXmlElement blockElement)
    {
        if (blockElement == null)
        {
            return false;
        }

        var type = blockElement.LocalName;

        if (type == null)
        {
            return false;
        }
        switch (type)
        {
            case "p": return ContainsText(blockElement as Paragraph);
            case "sdt": return ContainsText(blockElement as SdtBlock);
            default: return false;
        }
    }

    /// <summary>
    /// Routes each child through BlockContainsText, which lets nested block content controls
    /// recurse to any depth.
    /// </summary>
    unsafe static internal bool ContainsText(SdtBlock block)
    {
        if (block == null || block.SdtContentBlock == null)
        {
            return false;
        }

        foreach (var item in block.SdtContentBlock.Elements())
        {
            if (BlockContainsText(item))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Searches all paragraphs first and then all block content controls. Tables directly in the
    /// body are not searched.
    /// </summary>
    unsafe static internal bool ContainsText(Body body)
    {
        if (body == null)
        {
            return false;
        }

        foreach (var item in body.Elements<Paragraph>())
        {
            if (ContainsText(item))
            {
                return true;
            }
        }

        foreach (var item in body.Elements<SdtBlock>())
        {
            if (ContainsText(item))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Mirrors the Body overload, which closes the loop from shapes back into paragraphs so text
    /// inside text boxes is found.
    /// </summary>
    unsafe static internal bool ContainsText(TextBoxContent textBoxContent)
    {
        if (textBoxContent == null)
        {
            return false;
        }
        foreach (var item in textBoxContent.Elements<Paragraph>())
        {
            if (ContainsText(item))
            {
                return true;
            }
        }

        foreach (var item in textBoxContent.Elements<SdtBlock>())
        {
            if (ContainsText(item))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// PageSize is in twips: 12240 / 20 = 612 points, and 612 / 72 = 8.5 inches; 15840 gives 11. A
    /// missing attribute leaves that output unchanged. Returns true whenever pageSize is non-null.
    /// </summary>
    unsafe static internal bool GetPageSizeInInches(PageSize pageSize, double* pageWidth, double* pageHeight)
    {
        if (pageSize == null)
        {
            return false;
        }

        if (pageSize.Width != null)
        {
            *pageWidth = ((uint)pageSize.Width / 20d / 72);
        }

        if (pageSize.Height != null)
        {
            *pageHeight = ((uint)pageSize.Height / 20d / 72);
        }

        return true;
    }

    /// <summary>
    /// Reads only the SectionProperties that is a direct child of the body, not section properties
    /// attached to paragraphs.
    /// </summary>
    unsafe static internal bool GetSectionProperties(ref SectionProperties sectionProps)
    {
        var doc = XMLWordRef.GetMainDocumentPart();

        if (doc == null)
        {
            return false;
        }

        var document = doc.Document;

        if (document == null)
        {
            return false;
        }

        var body = document.Body;

        if (body == null)
        {
            return false;
        }

        sectionProps = body.GetFirstChild<SectionProperties>();


        return sectionProps != null;
    }

    /// <summary>
    /// The return value of GetSectionProperties is ignored. The null check gives the same outcome
    /// because sectionProps starts out null and is only assigned there.
    /// </summary>
    unsafe static internal bool GetPageSizeInInches(double* inchpageWidth, double* inchpageHeight)
    {
        SectionProperties sectionProps = null;

        GetSectionProperties(ref sectionProps);

        if (sectionProps == null)
        {
            return false;
        }
        PageSize pageSize = sectionProps.GetFirstChild<PageSize>();
        if (pageSize == null)
        {
            return false;
        }
        return GetPageSizeInInches(pageSize, inchpageWidth, inchpageHeight);
    }

    /// <summary>
    /// Twips to points: 1440 twips becomes 72 points. Each absent side leaves its output untouched,
    /// so callers should preset defaults.
    /// </summary>
    unsafe static internal bool GetPageMargins(PageMargin pageMargin, double* ptLeftMargin, double* ptRightMargin, double* ptTopMargin, double* ptBottomMargin)
    {
        if (pageMargin == null)
        {
            return false;
        }

        if (pageMargin.Left != null)
        {
            *ptLeftMargin = pageMargin.Left.Value / 20d;
        }
        if (pageMargin.Right != null)
        {
            *ptRightMargin = pageMargin.Right.Value / 20d;
        }
        if (pageMargin.Top != null)
        {
            *ptTopMargin = pageMargin.Top.Value / 20d;
        }
        if (pageMargin.Bottom != null)
        {
            *ptBottomMargin = pageMargin.Bottom.Value / 20d;
        }

        return true;
    }

    /// <summary>
    /// If the section has no PageMargin, a null is passed on and the overload returns false.
    /// </summary>
    unsafe static internal bool GetPageMargins(double* ptLeftMargin, double* ptRightMargin, double* ptTopMargin, double* ptBottomMargin)
    {
        SectionProperties sectionProps = null;

        GetSectionProperties(ref sectionProps);

        if (sectionProps == null)
        {
            return false;
        }

        PageMargin pageMargin = sectionProps.GetFirstChild<PageMargin>();

        return GetPageMargins(pageMargin, ptLeftMargin, ptRightMargin, ptTopMargin, ptBottomMargin);
    }

    /// <summary>
    /// The letter-size defaults are written first, so the caller still has usable sizes when this
    /// returns 26 for a null section. Returns 0 even when the section has no PageSize.
    /// </summary>
    unsafe internal static int GetSectionPageSize(XMLDrawingInterface* painter, SectionProperties sectionProps, double* pageWidth, double* pageHeight)
    {
        *pageWidth = 8.5;
        *pageHeight = 11;

        if (sectionProps == null) { return 26; }

        PageSize pageSize = sectionProps.GetFirstChild<PageSize>();
        if (pageSize != null)
        {
            if (!GetPageSizeInInches(pageSize, pageWidth, pageHeight))
            {
                *pageWidth = 8.5;
                *pageHeight = 11;
            }
        }

        return 0;
    }

    /// <summary>
    /// The caller must set *mode to Start beforehand. Child types are checked in the fixed order
    /// line, cubic, quadratic, arc. The first type present replaces Start with its own mode, and
    /// any later type present sees a non-Start mode and sets Move. For example, a path with lineTo
    /// and cubicBezTo goes from Start to Line and then to Move, while a path with only lineTo ends
    /// as Line. Returns 16 for a null path.
    /// </summary>
    unsafe internal static int GetDrawMode(DrawMode* mode, A.Path path)
    {
        if (path == null) { return 16; }

        A.LineTo lineTo = path.GetFirstChild<A.LineTo>();
        if (lineTo != null)
        {
            *mode = *mode == DrawMode.Start ? DrawMode.Line : DrawMode.Move;
        }

        A.CubicBezierCurveTo cubicCurve = path.GetFirstChild<A.CubicBezierCurveTo>();
        if (cubicCurve != null)
        {
            *mode = *mode == DrawMode.Start ? DrawMode.Cubic : DrawMode.Move;
        }

        A.QuadraticBezierCurveTo quadraticCurve = path.GetFirstChild<A.QuadraticBezierCurveTo>();
        if (quadraticCurve != null)
        {
            *mode = *mode == DrawMode.Start ? DrawMode.Quadratic : DrawMode.Move;
        }

        A.ArcTo arcTo = path.GetFirstChild<A.ArcTo>();
        if (arcTo != null)
        {
            A.ArcTo nextArc = arcTo.NextSibling<A.ArcTo>();
            *mode = *mode == DrawMode.Start ? DrawMode.Arc : DrawMode.Move;
        }
        return 0;
    }

    /// <summary>
    /// Copies the coordinates into lastPoint in place, so every holder of that cursor sees the new
    /// position. Returns 19 if either point is null.
    /// </summary>
    internal static int SetLastPoint(A.Point lastPoint, A.Point drawPoint)
    {
        if (lastPoint != null && drawPoint != null)
        {
            lastPoint.X = drawPoint.X;
            lastPoint.Y = drawPoint.Y;
        }
        else
        {
            return 19;
        }
        return 0;
    }

    /// <summary>
    /// The arguments are in the reverse order to SetLastPoint: the new point comes first and the
    /// cursor second.
    /// </summary>
    internal static int AdvanceLastPoint(A.Point point, A.Point lastPoint)
    {
        if (point != null && lastPoint != null)
        {
            return SetLastPoint(lastPoint, point);
        }
        return 19;
    }

    /// <summary>
    /// anchor must be non-null because its properties are read directly. The simplePos coordinates
    /// are used only when the simplePos attribute is true and the element exists; otherwise the
    /// horizontal and vertical positions are used.
    /// </summary>
    unsafe static internal bool GetAnchorOffset(DW.Anchor anchor, XMLPoint* offset)
    {
        DW.SimplePosition simplepos = anchor.SimplePosition;

        DW.HorizontalPosition horzpos = anchor.HorizontalPosition;

        DW.VerticalPosition vertpos = anchor.VerticalPosition;

        return anchor.SimplePos?.Value == true && simplepos != null ? GetAnchorOffset(simplepos, offset) :
                                                             GetAnchorOffset(horzpos, vertpos, offset);
    }

    /// <summary>
    /// Inputs are checked in order: moveTo (18), lastPoint (19), offset (11), then the point (19).
    /// In Line mode the point starts a new polyline; in every other mode it only moves the cursor.
    /// </summary>
    unsafe internal static int AddMoveTo(A.MoveTo moveTo, ViewPoints* drawPoints, A.Offset offset, A.Point lastPoint, DrawMode mode)
    {
        if (moveTo == null) { return 18; }

        if (lastPoint == null) { return 19; }

        if (offset == null) { return 11; }

        A.Point point = moveTo.GetFirstChild<A.Point>();

        if (point == null)
        {
            return 19;
        }

        return (mode == DrawMode.Line ? AddPolylineStart(point, drawPoints, offset, lastPoint)
                                      : SetLastPoint(lastPoint, point));
    }

    /// <summary>
    /// The target point is passed on without a null check. Line mode appends it as a polyline
    /// point, Move mode emits it through AddLineAsCubic, and any other mode returns 17.
    /// </summary>
    unsafe internal static int AddLineTo(A.LineTo lineTo, ViewPoints* drawPoints, A.Offset offset, A.Point lastPoint, DrawMode mode)
    {
        if (lineTo == null) { return 18; }

        if (lastPoint == null) { return 19; }

        if (offset == null) { return 11; }

        var spPt = lineTo.GetFirstChild<A.Point>();

        switch (mode)
        {
            case DrawMode.Line:
                return AddPolylinePoint(spPt, drawPoints, offset, lastPoint);
            case DrawMode.Move:
                return AddLineAsCubic(spPt, drawPoints, offset, lastPoint);
            default:
                return 17;
        }
    }

    /// <summary>
    /// A quadratic segment needs two points, the control point followed by the end point; if either
    /// is missing, the method returns 19. Quadratic mode adds them directly, Move mode converts
    /// them through AddQuadraticAsCubic, and any other mode returns 17.
    /// </summary>
    unsafe internal static int AddQuadraticBezierTo(A.QuadraticBezierCurveTo quadTo, ViewPoints* drawPoints, A.Offset offset, A.Point lastPoint, DrawMode mode)
    {
        if (quadTo == null) { return 18; }

        if (lastPoint == null) { return 19; }

        if (offset == null) { return 11; }

        var curveA = quadTo.GetFirstChild<A.Point>();
        if (curveA == null)
        {
            return 19;
        }

        var curveB = curveA.NextSibling<A.Point>();
        if (curveB == null)
        {
            return 19;
        }

        switch (mode)
        {
            case DrawMode.Quadratic:
                return AddQuadraticPoints(curveA, curveB, drawPoints, offset, lastPoint);
            case DrawMode.Move:
                return AddQuadraticAsCubic(curveA, curveB, drawPoints, offset, lastPoint);
            default:
                return 17;
        }
    }
}
