/*
 * Reads Open XML drawing and WordprocessingML elements and turns them into colors, sizes, line
 * settings, fonts and drawing calls for a native caller. Results go out through raw pointers such
 * as XMLRGBAColor*, double* or enum pointers, and most methods report success as a bool marshalled
 * as one byte. Color getters hand the chosen element to GetColorByColorStructure, and lengths go
 * through EmuToPoint. The Draw methods walk down the tree: AlternateContent to Drawing to Anchor
 * or Inline, and Graphic or a shape container to each child, which DrawShapeElement sends by local
 * name. Theme font lookups read the theme and document part from openxmlapi.XMLWordRef.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using DocumentFormat.OpenXml;

internal partial class Module1
{
    /// <summary>
    /// Tries the foreground color first and uses the background only when no foreground element
    /// exists, so a fill that has both always yields the foreground. Returns false when the fill is
    /// null or has neither color, and in that case rgbColors is not written here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetPatternFillColor(openxmlapi.XMLRGBAColor* rgbColors, global::DocumentFormat.OpenXml.Drawing.PatternFill patternFill)
    {
        global::DocumentFormat.OpenXml.Drawing.ForegroundColor foreground;
        global::DocumentFormat.OpenXml.Drawing.BackgroundColor background;

        if (patternFill == null)
        {
            return false;
        }

        background = patternFill.BackgroundColor;
        foreground = patternFill.ForegroundColor;

        if (foreground != null)
        {
            return GetColorByColorStructure(rgbColors, foreground);
        }
        else if (background != null)
        {
            return GetColorByColorStructure(rgbColors, background);
        }
        else
        {
            return false;
        }

    }

    /// <summary>
    /// Takes only the first GradientStop in the stop list, so a multi-stop gradient collapses to
    /// the color of its first stop. Returns false when the fill, its stop list or any stop is
    /// missing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetGradientFillColor(
         openxmlapi.XMLRGBAColor* rgbColors,
         global::DocumentFormat.OpenXml.Drawing.GradientFill gradFill
    )
    {
        global::DocumentFormat.OpenXml.Drawing.GradientStop stop;
        global::DocumentFormat.OpenXml.Drawing.GradientStopList gradStopList;

        if (gradFill == null)
        {
            return false;
        }

        gradStopList = gradFill.GradientStopList;

        if (gradStopList == null)
        {
            return false;
        }

        stop = gradStopList.GetFirstChild<global::DocumentFormat.OpenXml.Drawing.GradientStop>();

        return stop != null ? GetColorByColorStructure(rgbColors, stop) : false;
    }

    /// <summary>
    /// Passes the SolidFill itself to GetColorByColorStructure, which reads the color from that
    /// element; false only when sFill is null, otherwise that helper's result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetSolidFillColor(openxmlapi.XMLRGBAColor* rgbcolors, global::DocumentFormat.OpenXml.Drawing.SolidFill sFill)
    {
        if (sFill == null)
        {
            return false;
        }
        return GetColorByColorStructure(rgbcolors, sFill);
    }

    /// <summary>
    /// This and the three getters after it follow the same pattern: take one reference child of the
    /// shape style and resolve its color, returning false when the style or that reference is
    /// absent.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetLineReferenceColor(openxmlapi.XMLRGBAColor* rgbcolors, global::DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeStyle sStyle)
    {
        if (sStyle == null)
        {
            return false;
        }

        global::DocumentFormat.OpenXml.Drawing.LineReference lineRef = sStyle.LineReference;

        return (lineRef != null) ? GetColorByColorStructure(rgbcolors, lineRef) : false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetFillReferenceColor(openxmlapi.XMLRGBAColor* rgbcolors, global::DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeStyle sStyle)
    {
        if (sStyle == null)
        {
            return false;
        }

        global::DocumentFormat.OpenXml.Drawing.FillReference fillRef = sStyle.FillReference;

        return (fillRef != null) ? GetColorByColorStructure(rgbcolors, fillRef) : false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetEffectReferenceColor(openxmlapi.XMLRGBAColor* rgbcolors, global::DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeStyle sStyle)
    {
        if (sStyle == null)
        {
            return false;
        }

        global::DocumentFormat.OpenXml.Drawing.EffectReference effectRef = sStyle.EffectReference;

        return (effectRef != null) ? GetColorByColorStructure(rgbcolors, effectRef) : false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetFontReferenceColor(openxmlapi.XMLRGBAColor* rgbcolors, global::DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeStyle sStyle)
    {
        if (sStyle == null)
        {
            return false;
        }

        global::DocumentFormat.OpenXml.Drawing.FontReference fontRef = sStyle.FontReference;

        return (fontRef != null) ? GetColorByColorStructure(rgbcolors, fontRef) : false;
    }

    /// <summary>
    /// On a non-null style, fillRef is always overwritten, including with null when the style has
    /// no FillReference, and the return value tells the two cases apart. When sStyle is null,
    /// fillRef keeps whatever the caller passed in. The three Try methods below behave the same
    /// way.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryGetFillReference(global::DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeStyle sStyle, ref global::DocumentFormat.OpenXml.Drawing.FillReference fillRef)
    {
        if (sStyle == null)
        {
            return false;
        }

        global::DocumentFormat.OpenXml.Drawing.FillReference fillRef1 = sStyle.FillReference;
        fillRef = fillRef1;

        return fillRef1 != null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryGetFontReference(global::DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeStyle sStyle, ref global::DocumentFormat.OpenXml.Drawing.FontReference fontRef)
    {
        if (sStyle == null)
        {
            return false;
        }

        global::DocumentFormat.OpenXml.Drawing.FontReference fontRef1 = sStyle.FontReference;
        fontRef = fontRef1;

        return fontRef1 != null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryGetLineReference(global::DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeStyle sStyle, ref global::DocumentFormat.OpenXml.Drawing.LineReference lineRef)
    {
        if (sStyle == null)
        {
            return false;
        }

        global::DocumentFormat.OpenXml.Drawing.LineReference lineRef1 = sStyle.LineReference;
        lineRef = lineRef1;

        return lineRef1 != null;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryGetEffectReference(global::DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeStyle sStyle, ref global::DocumentFormat.OpenXml.Drawing.EffectReference effectRef)
    {
        if (sStyle == null)
        {
            return false;
        }

        global::DocumentFormat.OpenXml.Drawing.EffectReference effectRef1 = sStyle.EffectReference;
        effectRef = effectRef1;

        return effectRef1 != null;
    }

    /// <summary>
    /// The size is taken from the Transform2D next to the BlipFill in the same parent, not from the
    /// BlipFill itself. The preceding sibling is checked first, then the following one.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetBlipFillSize(global::DocumentFormat.OpenXml.Drawing.BlipFill bFill, double* xmlheight, double* xmlwidth)
    {
        if (bFill == null)
        {
            return false;
        }

        global::DocumentFormat.OpenXml.Drawing.Transform2D transform = bFill.PreviousSibling<global::DocumentFormat.OpenXml.Drawing.Transform2D>();

        if (transform == null)
        {
            transform = bFill.NextSibling<global::DocumentFormat.OpenXml.Drawing.Transform2D>();

            if (transform == null)
            {
                return false;
            }
        }

        global::DocumentFormat.OpenXml.Drawing.Extents extents = transform.Extents;

        // Cy goes to height and Cx to width, each converted from EMUs by EmuToPoint. Nothing is
        // written when Extents is missing.
        if (extents == null)
        {
            return false;
        }
        else
        {
            *xmlheight = EmuToPoint(extents.Cy.Value);
            *xmlwidth = EmuToPoint(extents.Cx.Value);
        }

        return true;
    }

    /// <summary>
    /// Reads the PageSize of the section properties found by GetSectionProperties and scales the
    /// helper's inch values by 72 to get points. For example, 8.5 by 11 inches becomes 612 by 792
    /// points. Returns false, and skips the scaling, when the section, the page size or the helper
    /// fails.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetPageSizeInPoints(double* xmlheight, double* xmlwidth)
    {
        global::DocumentFormat.OpenXml.Wordprocessing.SectionProperties sectionProps = null;
        global::DocumentFormat.OpenXml.Wordprocessing.PageSize pageSize;

        GetSectionProperties(ref sectionProps);

        if (sectionProps != null)
        {
            pageSize = sectionProps.GetFirstChild<global::DocumentFormat.OpenXml.Wordprocessing.PageSize>();

            if (pageSize != null)
            {
                // Note the helper receives the width pointer before the height pointer, the
                // reverse of this method's own parameter order.
                if (!GetPageSizeInInches(pageSize, xmlwidth, xmlheight))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }

        *xmlwidth = *xmlwidth * 72.0;
        *xmlheight = *xmlheight * 72.0;

        return true;
    }

    /// <summary>
    /// Writes *cap only for Round, Square or Flat. Flat maps to BUTT. With no outline, no cap
    /// attribute or any other value, *cap is left as the caller set it, so the caller must pre-fill
    /// a default.
    /// </summary>
    internal static unsafe void GetCapType(openxmlapi.CapType* cap, global::DocumentFormat.OpenXml.Drawing.Outline outline)
    {
        if (outline != null)
        {
            if (outline.CapType != null)
            {
                global::DocumentFormat.OpenXml.Drawing.LineCapValues lineCap = outline.CapType.Value;

                if (lineCap == global::DocumentFormat.OpenXml.Drawing.LineCapValues.Round)
                {
                    *(int*)(cap) = (int)openxmlapi.CapType.ROUND;
                }
                else if (lineCap == global::DocumentFormat.OpenXml.Drawing.LineCapValues.Square)
                {
                    *(int*)(cap) = (int)openxmlapi.CapType.SQUARE;
                }
                else if (lineCap == global::DocumentFormat.OpenXml.Drawing.LineCapValues.Flat)
                {
                    *(int*)(cap) = (int)openxmlapi.CapType.BUTT;
                }
            }
        }
    }

    /// <summary>
    /// Converts the outline width from EMUs to points via EmuToPoint. *lnWidth stays untouched when
    /// there is no outline or no width attribute.
    /// </summary>
    internal static unsafe void GetLineWidth(double* lnWidth, global::DocumentFormat.OpenXml.Drawing.Outline outline)
    {
        if (outline != null)
        {
            if (outline.Width != null)
            {
                int w = outline.Width.Value;
                *lnWidth = EmuToPoint(w);
            }
        }
    }

    /// <summary>
    /// All three join children are looked up, then chosen in fixed priority, miter before bevel
    /// before round, whatever their order in the XML. *miterLimit is written only for a miter that
    /// carries a Limit, and it takes that raw value without unit conversion. With no outline or no
    /// join child, neither output is written.
    /// </summary>
    internal static unsafe void GetJoinType(openxmlapi.JoinType* join, double* miterLimit, global::DocumentFormat.OpenXml.Drawing.Outline outline)
    {
        if (outline != null)
        {
            global::DocumentFormat.OpenXml.Drawing.Miter miter = outline.GetFirstChild<global::DocumentFormat.OpenXml.Drawing.Miter>();
            global::DocumentFormat.OpenXml.Drawing.Round round = outline.GetFirstChild<global::DocumentFormat.OpenXml.Drawing.Round>();
            global::DocumentFormat.OpenXml.Drawing.LineJoinBevel bevel = outline.GetFirstChild<global::DocumentFormat.OpenXml.Drawing.LineJoinBevel>();

            if (miter != null)
            {
                *(int*)(join) = (int)openxmlapi.JoinType.MITER;
                if (miter.Limit != null)
                {
                    *(miterLimit) = miter.Limit.Value;
                }
            }
            else if (bevel != null)
            {
                *(int*)(join) = (int)openxmlapi.JoinType.BEVEL;
            }
            else if (round != null)
            {
                *(int*)(join) = (int)openxmlapi.JoinType.ROUND;
            }
        }
    }

    /// <summary>
    /// Picks where the stroke sits relative to the shape edge. Pictures default to minus half the
    /// line width and other shapes to 0. An explicit Center alignment then resets it to 0, and
    /// Insert sets plus half the width. For example, with lnWidth 2 a picture with no alignment
    /// gets -1, and with Insert gets +1. No outline means *offset is not written.
    /// </summary>
    internal static unsafe void GetPenOffset(double* offset, double lnWidth, global::DocumentFormat.OpenXml.Drawing.Outline outline, [MarshalAs(UnmanagedType.U1)] bool isPicture)
    {
        if (outline != null)
        {
            if (!isPicture)
            {
                *offset = 0;
            }
            else
            {
                *offset = -(lnWidth * 0.5);
            }

            if (outline.Alignment != null)
            {
                global::DocumentFormat.OpenXml.Drawing.PenAlignmentValues align = outline.Alignment.Value;

                if (align == global::DocumentFormat.OpenXml.Drawing.PenAlignmentValues.Center)
                {
                    *offset = 0;
                }
                else if (align == global::DocumentFormat.OpenXml.Drawing.PenAlignmentValues.Insert)
                {
                    *offset = (lnWidth * 0.5);
                }
            }            
        }
    }

    internal static unsafe void GetDashType(openxmlapi.DashType* dash, global::DocumentFormat.OpenXml.Drawing.Outline outline)
    {
        if (outline != null)
        {
            // Only a PresetDash child is read. Without one, *dash is left unchanged.
            global::DocumentFormat.OpenXml.Drawing.PresetDash lineDash = outline.GetFirstChild<global::DocumentFormat.OpenXml.Drawing.PresetDash>();

            if (lineDash != null)
            {
                // Subtracting Dot turns the enum into a zero-based index that relies on the
                // library's member order as named in the case comments. For example, SystemDot is
                // 7 places after Dot and maps to 2. Any value whose difference falls outside 0 to
                // 9, including a negative one for a member ahead of Dot, reaches the default and
                // writes 0.
                switch (lineDash.Val.Value - global::DocumentFormat.OpenXml.Drawing.PresetLineDashValues.Dot)
                {
                    case 0:// Dot
                        *(int*)(dash) = 1;
                        break;
                    case 1:// Dash
                        *(int*)(dash) = 3;
                        break;
                    case 2:// LargeDash
                        *(int*)(dash) = 5;
                        break;
                    case 3:// DashDot
                        *(int*)(dash) = 6;
                        break;
                    case 4:// LargeDashDot
                        *(int*)(dash) = 8;
                        break;
                    case 5:// LargeDashDotDot
                        *(int*)(dash) = 9;
                        break;
                    case 6:// SystemDash
                        *(int*)(dash) = 4;
                        break;
                    case 7:// SystemDot
                        *(int*)(dash) = 2;
                        break;
                    case 8:// SystemDashDot
                        *(int*)(dash) = 7;
                        break;
                    case 9:// SystemDashDotDot
                        *(int*)(dash) = 10;
                        break;
                    default:
                        *(int*)(dash) = 0;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Draws the outline described by the style's LineReference by delegating to
    /// DrawWordLineReference with the same frame properties and picture flag. Returns false when
    /// the style or its line reference is missing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DrawShapeStyleLine(openxmlapi.XMLDrawingInterface* painter, global::DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeStyle shapeStyle, openxmlapi.XMLFrameProperties* frameProps, [MarshalAs(UnmanagedType.U1)] bool isPicture)
    {
        if (shapeStyle == null)
        {
            return false;
        }

        global::DocumentFormat.OpenXml.Drawing.LineReference lineRef = shapeStyle.LineReference;

        return (lineRef != null) ? DrawWordLineReference(painter, frameProps, lineRef, isPicture) : false;
    }

    /// <summary>
    /// Draws one child of a text box body. Paragraphs ("p") and block content controls ("sdt") are
    /// drawn, and their integer status counts as success only when it is 0. Any other element, or
    /// one without a local name, is skipped but still reported as true, so unknown content never
    /// fails the text box.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DrawTextBoxElement(openxmlapi.XMLDrawingInterface* painter, DocumentFormat.OpenXml.OpenXmlElement textBoxElement, [MarshalAs(UnmanagedType.U1)] bool doesBodyContainText)
    {
        string localName;

        if (textBoxElement == null)
        {
            return false;
        }

        localName = textBoxElement.LocalName;

        if (localName != null)
        {
            if (localName == "p")
            {
                return DrawParagraph(painter, textBoxElement as global::DocumentFormat.OpenXml.Wordprocessing.Paragraph, false, doesBodyContainText) == 0;
            }
            else if (localName == "sdt")
            {
                return DrawSdtBlock(painter, textBoxElement as global::DocumentFormat.OpenXml.Wordprocessing.SdtBlock, false, doesBodyContainText) == 0;
            }
            else
            {
                return true;
            }
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// Goes from the TextBoxInfo2 to its TextBoxContent and lets DrawTextBoxContent draw it into
    /// textbody. Returns false when either is missing.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DrawTextBoxInfo(openxmlapi.XMLDrawingInterface* painter, DocumentFormat.OpenXml.Office2010.Word.DrawingShape.TextBoxInfo2 textBoxInfo, openxmlapi.XMLTextBody textbody)
    {
        global::DocumentFormat.OpenXml.Wordprocessing.TextBoxContent textBoxContent;

        if (textBoxInfo == null)
        {
            return false;
        }

        textBoxContent = textBoxInfo.TextBoxContent;

        return (textBoxContent != null) ? DrawTextBoxContent(painter, textBoxContent, textbody) : false;
    }

    /// <summary>
    /// Needs a Transform2D to return true. When Extents is missing it still returns true but writes
    /// -1 to both sizes, which callers must treat as unknown size. GetTransformAttrib runs in both
    /// cases with scale factors 1.0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetPictureShapeSize(DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties sProps, openxmlapi.XMLShapeAttrib* attrib, double* xmlheight, double* xmlwidth)
    {
        global::DocumentFormat.OpenXml.Drawing.Extents extents;
        global::DocumentFormat.OpenXml.Drawing.Transform2D transform;

        if (sProps == null)
        {
            return false;
        }

        transform = sProps.Transform2D;

        if (transform == null)
        {
            return false;
        }

        extents = transform.Extents;

        if (extents != null)
        {
            *xmlheight = extents.Cy.Value;
            *xmlwidth = extents.Cx.Value;

            *xmlheight = EmuToPoint(*xmlheight);
            *xmlwidth = EmuToPoint(*xmlwidth);
        }
        else
        {
            * xmlheight = -1;
            * xmlwidth = -1;
        }

        GetTransformAttrib(transform, attrib, 1.0, 1.0);

        return true;
    }

    /// <summary>
    /// The group fill is applied before the transform is checked. So a group with fill but no
    /// TransformGroup still gets its fill set, even though the method then returns false and
    /// grpattrib stays unwritten.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DrawGroupShapeProperties(openxmlapi.XMLDrawingInterface* painter, DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.GroupShapeProperties grpProps, openxmlapi.XMLShapeAttrib* grpattrib)
    {
        global::DocumentFormat.OpenXml.Drawing.TransformGroup transform;

        if (grpProps == null)
        {
            return false;
        }

        SetGroupFill(painter, grpProps, openxmlapi.FillRef.grpShape);

        transform = grpProps.TransformGroup;

        if (transform == null)
        {
            return false;
        }

        GetGroupTransformAttrib(transform, grpattrib);

        return true;
    }

    /// <summary>
    /// Checks only for a direct Outline child of the picture's shape properties. It doesn't look at
    /// style references.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasOutline(DocumentFormat.OpenXml.Drawing.Pictures.ShapeProperties sProps)
    {
        if (sProps == null)
        {
            return false;
        }

        global::DocumentFormat.OpenXml.Drawing.Outline outLine =  sProps.GetFirstChild<global::DocumentFormat.OpenXml.Drawing.Outline>();

        return outLine != null;
    }

    /// <summary>
    /// Sends one graphic child to its drawer by local name: wsp, pic, and both wgp and grpSp (drawn
    /// as groups). Other names are ignored. The helpers' own results are not used, so any non-null
    /// element yields 0, and only a null element yields 0x1f.
    /// </summary>
    internal static unsafe int DrawShapeElement(openxmlapi.XMLDrawingInterface* painter, DocumentFormat.OpenXml.OpenXmlElement element)
    {
        if (element == null)
        {
            return 0x1f;
        }

        string localName = element.LocalName;

        if (localName == "wsp")
        {
            DrawWordShape(painter, element as global::DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape, false);
        }
        else if (localName == "pic")
        {
            DrawPicture(painter, element as global::DocumentFormat.OpenXml.Drawing.Pictures.Picture);
        }
        else if (localName == "wgp")
        {
            DrawWordGroup(painter, element as global::DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.WordprocessingGroup);
        }
        else if (localName == "grpSp")
        {
            DrawWordGroup(painter, element as global::DocumentFormat.OpenXml.Office2010.Word.DrawingGroup.GroupShape);
        }

        return 0;
    }

    //
    // Summary:
    //     Draws every element of a shape container.
    //
    // Parameters:
    //   painter:
    //     The painter.
    //
    //   shapeContainer:
    //     The shape container.
    //
    // Returns:
    //     Returns an integer status value for success or failure.
    internal static unsafe int DrawShapeContainer(openxmlapi.XMLDrawingInterface* painter, DocumentFormat.OpenXml.OpenXmlElement shapeContainer)
    {
        int num = 0;

        if (shapeContainer == null)
        {
            return 8;
        }

        // The enumerator is walked by hand with try/finally so it is disposed even if a draw call
        // throws. This is the same as a foreach loop.
        IEnumerator<OpenXmlElement> enumerator = shapeContainer.Elements().GetEnumerator();

        try
        {
            while (enumerator.MoveNext())
            {
                OpenXmlElement current = enumerator.Current;
                // Statuses are merged with bitwise OR, so an error bit from any child stays in the
                // result. A container with no children returns 0.
                num |= DrawShapeElement(painter, current);
            }

            return num;
        }
        finally
        {
            if (enumerator != null)
            {
                enumerator.Dispose();
            }
        }
    }

    //
    // Summary:
    //     Draws graphics.
    //
    // Parameters:
    //   painter:
    //     The painter.
    //
    //   graphic:
    //     The graphic.
    //
    // Returns:
    //     Returns an integer status value for success or failure.
    internal static unsafe int DrawGraphic(openxmlapi.XMLDrawingInterface* painter, DocumentFormat.OpenXml.Drawing.Graphic graphic)
    {
        global::DocumentFormat.OpenXml.Drawing.GraphicData graphicData = null;
        int num = 0;

        if (graphic == null)
        {
            return 0x1f;
        }

        graphicData = graphic.GraphicData;

        if (graphicData == null)
        {
            return 0x1f;
        }

        // Draws each child of GraphicData through DrawShapeElement, merging statuses with OR as
        // DrawShapeContainer does. A missing graphic or GraphicData returns 0x1f before any
        // drawing.
        IEnumerator<OpenXmlElement> enumerator = graphicData.Elements().GetEnumerator();

        try
        {
            while (enumerator.MoveNext())
            {
                OpenXmlElement current = enumerator.Current;
                num |= DrawShapeElement(painter, current);
            }

            return num;
        }
        finally
        {
            if (enumerator != null)
            {
                enumerator.Dispose();
            }
        }
    }

    /// <summary>
    /// An Anchor (floating drawing) takes precedence over an Inline one when both are present. With
    /// neither the result is 0, and a null drawing gives 32.
    /// </summary>
    internal static unsafe int DrawDrawing(openxmlapi.XMLDrawingInterface* painter, DocumentFormat.OpenXml.Wordprocessing.Drawing drawing)
    {
        int num = 0;
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Inline inline;
        DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor anchor;

        if (drawing == null)
        {
            return 32;
        }

        anchor = drawing.Anchor;
        inline = drawing.Inline;

        if (anchor != null)
        {
            num = DrawAnchor(painter, anchor);
        }
        else if (inline != null)
        {
            num = DrawInline(painter, inline);
        }

        return num;
    }

    /// <summary>
    /// Only the first AlternateContentChoice is examined, and only its first Drawing child.
    /// Fallback content is never read here. A missing content or choice returns 33. A choice
    /// without a Drawing returns 32, the same code DrawDrawing gives for a null drawing.
    /// </summary>
    internal static unsafe int DrawAlternateContent(openxmlapi.XMLDrawingInterface* painter, DocumentFormat.OpenXml.AlternateContent alternateContent)
    {
        AlternateContentChoice alternateContentChoice;
        global::DocumentFormat.OpenXml.Wordprocessing.Drawing drawObj;

        if (alternateContent == null)
        {
            return 33;
        }

        alternateContentChoice = alternateContent.GetFirstChild<DocumentFormat.OpenXml.AlternateContentChoice>();

        if (alternateContentChoice == null)
        {
            return 33;
        }

        drawObj = alternateContentChoice.GetFirstChild<global::DocumentFormat.OpenXml.Wordprocessing.Drawing>();

        return (drawObj != null) ? DrawDrawing(painter, drawObj) : 32;
    }

    /// <summary>
    /// Applies the run's explicit color through SetRunColor. Returns false when the run, its
    /// properties or its Color element is absent, so inherited or style colors are not handled
    /// here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DrawRunColor(openxmlapi.XMLDrawingInterface* painter, DocumentFormat.OpenXml.Wordprocessing.Run run)
    {
        DocumentFormat.OpenXml.Wordprocessing.Color color;
        DocumentFormat.OpenXml.Wordprocessing.RunProperties props;

        if (run == null)
        {
            return false;
        }

        props = run.RunProperties;

        if (props == null)
        {
            return false;
        }

        color = props.Color;

        return (color != null) ? SetRunColor(painter, color) : false;
    }

    /// <summary>
    /// Maps a language tag to an ISO 15924 script code. Japanese, Korean, Arabic and Thai match by
    /// prefix, so "ja-JP" gives "Jpan". Chinese matches only the exact tags "zh-CN" and "zh-TW", so
    /// "zh-HK" returns null, as does any unlisted language. src must not be null, since StartsWith
    /// is called on it.
    /// </summary>
    internal static string GetScriptFromLanguage(string src)
    {
        string target = null;

        if (src.StartsWith("ja-"))
        {
            target = "Jpan";
        }
        else if (src.StartsWith("ko-"))
        {
            target = "Hang";
        }
        else if (src == "zh-CN")
        {
            target = "Hans";
        }
        else if (src == "zh-TW")
        {
            target = "Hant";
        }
        else if (src.StartsWith("ar-"))
        {
            target = "Arab";
        }
        else if (src.StartsWith("th-"))
        {
            target = "Thai";
        }

        return target;
    }

    /// <summary>
    /// Walks theme, theme elements and font scheme, then asks GetSupplementalFont for the minor
    /// font's entry matching lang. Returns false if any level of the theme is missing. Otherwise it
    /// returns true unless themeFont ends up as the empty string.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetMinorThemeFont(string lang, ref string themeFont)
    {
        DocumentFormat.OpenXml.Drawing.FontScheme fontScheme;
        DocumentFormat.OpenXml.Drawing.ThemeElements themeElements;
        DocumentFormat.OpenXml.Drawing.Theme theme = openxmlapi.XMLWordRef.GetTheme();

        if (theme == null)
        {
            return false;
        }

        themeElements = theme.ThemeElements;

        if (themeElements == null)
        {
            return false;
        }

        fontScheme = themeElements.FontScheme;

        if (fontScheme == null)
        {
            return false;
        }

        GetSupplementalFont(fontScheme.MinorFont, lang, ref themeFont);

        return !(themeFont == "");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetThemeFont(global::DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues themeFontVal, ref string themeFont)
    {
        global::DocumentFormat.OpenXml.Drawing.FontScheme fontScheme;
        global::DocumentFormat.OpenXml.Drawing.MajorFont majorFont;
        global::DocumentFormat.OpenXml.Drawing.MinorFont minorFont;
        DocumentFormat.OpenXml.Wordprocessing.Languages lang;

        DocumentFormat.OpenXml.Drawing.Theme theme = openxmlapi.XMLWordRef.GetTheme();
        // Reads the East Asian language from the document defaults' run properties, using
        // null-conditional steps so a missing styles part or any missing level gives null instead
        // of throwing. It is read before the theme checks and used only by the EastAsia cases.
        lang = openxmlapi.XMLWordRef.GetMainDocumentPart().Document.MainDocumentPart.StyleDefinitionsPart?.Styles?.DocDefaults?.RunPropertiesDefault?.RunPropertiesBaseStyle?.Languages;

        string eaLang = lang?.EastAsia?.Value;

        if (theme == null)
        {
            return false;
        }

        global::DocumentFormat.OpenXml.Drawing.ThemeElements themeElements = theme.ThemeElements;

        if (themeElements == null)
        {
            return false;
        }

        fontScheme = themeElements.FontScheme;

        if (fontScheme == null)
        {
            return false;
        }

        majorFont = fontScheme.MajorFont;
        minorFont = fontScheme.MinorFont;

        // Both major and minor fonts must exist even though each case uses only one of them.
        // Otherwise the method returns false.
        if (majorFont != null && minorFont != null)
        {
            // Each case copies the typeface of the matching script slot into themeFont and returns
            // true when it is non-null. A missing slot element breaks out to the final return
            // false and leaves themeFont unchanged.
            switch (themeFontVal)
            {
                case global::DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorEastAsia:
                    {
                        global::DocumentFormat.OpenXml.Drawing.EastAsianFont eastAsianFont = majorFont.EastAsianFont;

                        if (eastAsianFont != null)
                        {
                            string typeFace = eastAsianFont.Typeface.Value;

                            themeFont = typeFace;

                            // Handling exception case (JPN), if Typeface name empty
                            if (typeFace == "" && eaLang != null)
                            {
                                GetSupplementalFont(majorFont, eaLang, ref themeFont);
                            }

                            return themeFont != null;
                        }

                        break;
                    }
                case global::DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorBidi:
                    {
                        global::DocumentFormat.OpenXml.Drawing.ComplexScriptFont complexScriptFont = majorFont.ComplexScriptFont;

                        if (complexScriptFont != null)
                        {
                            string typeFace = complexScriptFont.Typeface.Value;

                            themeFont = typeFace;

                            return themeFont != null;
                        }
                        break;
                    }
                // Ascii and HighAnsi both resolve to the major Latin typeface.
                case global::DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorAscii:
                case global::DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MajorHighAnsi:
                    {
                        global::DocumentFormat.OpenXml.Drawing.LatinFont latinFont = majorFont.LatinFont;

                        if (latinFont != null)
                        {
                            string typeFace = latinFont.Typeface.Value;

                            themeFont = typeFace;

                            return themeFont != null;
                        }
                        break;
                    }
                case global::DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MinorEastAsia:
                    {
                        global::DocumentFormat.OpenXml.Drawing.EastAsianFont eastAsianFont = minorFont.EastAsianFont;

                        if (eastAsianFont != null)
                        {
                            string typeFace = eastAsianFont.Typeface.Value;

                            themeFont = typeFace;

                            // Handling exception case (JPN), if Typeface name empty
                            if (typeFace == "" && eaLang != null)
                            {
                                GetSupplementalFont(minorFont, eaLang, ref themeFont);
                            }

                            return themeFont != null;
                        }
                        break;
                    }
                case global::DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MinorBidi:
                    {
                        global::DocumentFormat.OpenXml.Drawing.ComplexScriptFont complexScriptFont = minorFont.ComplexScriptFont;

                        if (complexScriptFont != null)
                        {
                            string typeFace = complexScriptFont.Typeface.Value;

                            themeFont = typeFace;

                            return themeFont != null;
                        }
                        break;
                    }
                // Ascii and HighAnsi both resolve to the minor Latin typeface.
                case global::DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MinorAscii:
                case global::DocumentFormat.OpenXml.Wordprocessing.ThemeFontValues.MinorHighAnsi:
                    {
                        global::DocumentFormat.OpenXml.Drawing.LatinFont latinFont = minorFont.LatinFont;

                        if (latinFont != null)
                        {
                            string typeFace = latinFont.Typeface.Value;

                            themeFont = typeFace;

                            return themeFont != null;
                        }
                        break;
                    }
                // A theme font value with no case here returns false without touching themeFont.
                default:
                    {
                        break;
                    }
            }

            return false;
        }
        else
        {
            return false;
        }
    }
}
