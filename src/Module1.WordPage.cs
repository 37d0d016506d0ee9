/*
 * Renders the main body of a Word document through an XMLDrawingInterface painter, turning
 * paragraphs, runs, anchored and inline drawings, wps shapes, pictures and groups into painter
 * calls. DrawWordPage first splits floating drawings into behind-text and in-front lists. It then
 * draws the behind list, every body element, and finally the front list, so stacking follows the
 * behindDoc flag. Paragraph and run formatting is built by layering several sources into one
 * XMLTextParagraph or XMLTextRun, with the element's own properties applied last. Each Begin call
 * here is matched by its End call in the same method, and integer results from child drawing calls
 * are OR-combined, so any nonzero code reaches the caller.
 */
using System.Collections.Generic;
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using openxmlapi;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Pic = DocumentFormat.OpenXml.Drawing.Pictures;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Wpg = DocumentFormat.OpenXml.Office2010.Word.DrawingGroup;
using Wps = DocumentFormat.OpenXml.Office2010.Word.DrawingShape;

/// <summary>A .docx page through the painter: body text, drawings behind and in front of it, shapes, pictures, groups, text boxes.</summary>
internal partial class Module1
{
    /// <summary>DrawPage for Word: the floating drawings behind the text, every body element, then those in front.</summary>
    internal static unsafe int DrawWordPage(XMLDrawingInterface* painter, int index)
    {
        // Only page index 0 exists for a Word document; any other index, or a missing main part,
        // document or body, returns 7 with nothing drawn.
        W.Body body = XMLWordRef.GetMainDocumentPart()?.Document?.Body;
        if (index != 0 || body == null)
        {
            return 7;
        }
        // Computed once over the whole body and handed to every body element below.
        bool doesBodyContainText = ContainsText(body);
        List<OpenXmlElement> behind = new List<OpenXmlElement>();
        List<OpenXmlElement> front = new List<OpenXmlElement>();
        // This first pass only collects floating drawings; nothing is painted until both lists are
        // complete.
        foreach (OpenXmlElement element in body.Elements())
        {
            SortFloatingDrawings(element, behind, front);
        }
        int hr = 0;
        // Behind-text drawings go first so the body painted next lies over them; the front list is
        // painted last for the opposite effect.
        foreach (OpenXmlElement alternateContent in behind)
        {
            // The cast requires that the sorting pass put only mc:AlternateContent elements into
            // both lists.
            hr |= DrawAlternateContent(painter, (AlternateContent)alternateContent);
        }
        foreach (OpenXmlElement element in body.Elements())
        {
            hr |= DrawBodyElement(painter, element, doesBodyContainText);
        }
        foreach (OpenXmlElement alternateContent in front)
        {
            hr |= DrawAlternateContent(painter, (AlternateContent)alternateContent);
        }
        return hr;
    }

    /// <summary>Sorts each mc:AlternateContent of a paragraph's run into behind (behindDoc) or front.</summary>
    internal static unsafe bool SortAlternateContent(OpenXmlElement paragraphChild, List<OpenXmlElement> behind, List<OpenXmlElement> front)
    {
        // Anything other than a run returns false; a run returns true even when it holds no
        // AlternateContent.
        if (!(paragraphChild is W.Run run))
        {
            return false;
        }
        foreach (AlternateContent alternateContent in run.Elements<AlternateContent>())
        {
            // Starts false, so an AlternateContent for which GetBehindDoc sets nothing lands in
            // the front list.
            bool behindDoc = false;
            GetBehindDoc(alternateContent, &behindDoc);
            (behindDoc ? behind : front).Add(alternateContent);
        }
        return true;
    }

    #region TEXT

    /// <summary>A paragraph: its properties (doc defaults, style chain, own pPr, page margins) then each run.</summary>
    internal static unsafe int DrawParagraph(XMLDrawingInterface* painter, W.Paragraph para, bool doesUseMargins, bool doesBodyContainText)
    {
        // A null paragraph returns 27 without touching the painter.
        if (para == null)
        {
            return 27;
        }
        XMLTextParagraph xmlpara = default(XMLTextParagraph);
        // 10 pt is only a starting size that GetDocDefaultFontSize may replace before anything
        // uses it.
        double fontSize = 10.0;
        W.ParagraphProperties paraProps = para.ParagraphProperties;
        W.ParagraphStyleId paraStyleID = paraProps?.ParagraphStyleId;
        // The font size is settled from the document default, the paragraph style and the
        // paragraph mark's run properties, so the size handed to ApplyParagraphProperties already
        // reflects all three.
        GetDocDefaultFontSize(&fontSize);
        ApplyDocDefaultParagraphProperties(&xmlpara, fontSize);
        ApplyParagraphStyle(paraStyleID, &xmlpara, &fontSize);
        GetParagraphMarkFontSize(paraProps, &fontSize);
        // The paragraph's own pPr is the last property layer, after document defaults and the
        // style.
        ApplyParagraphProperties(paraProps, &xmlpara, fontSize);
        if (doesUseMargins)
        {
            // Only the left and right page margins are added onto the paragraph margins; a left
            // page margin of 72 and a left indent of 36 give 108.
            double left = 0.0, right = 0.0, top = 0.0, bottom = 0.0;
            GetPageMargins(&left, &right, &top, &bottom);
            xmlpara.marginLeft += left;
            xmlpara.marginRight += right;
        }
        // BeginParagraph receives the finished properties before any run is drawn, and
        // EndParagraph below closes it even when a child returned a nonzero code.
        painter->BeginParagraph(painter, &xmlpara);
        bool doesParaContainText = ContainsText(para);
        int hr = 0;
        foreach (OpenXmlElement child in para.Elements())
        {
            hr |= DrawParagraphElement(painter, child, paraStyleID, doesParaContainText, doesBodyContainText);
        }
        painter->EndParagraph(painter);
        return hr;
    }

    /// <summary>The basedOn chain of a paragraph style: the farthest ancestor's properties first.</summary>
    internal static unsafe bool ApplyBasedOnParagraphProperties(W.BasedOn basedOnStyle, XMLTextParagraph* xmlpara, double fontSize)
    {
        W.Style basedOn = null;
        // A missing basedOn element, or a style id FindStyle cannot resolve, ends the chain with
        // false and applies nothing.
        if (basedOnStyle == null || !FindStyle(basedOnStyle, ref basedOn))
        {
            return false;
        }
        // Recursing before this style's own pPr means the farthest ancestor is applied first and
        // each nearer style after it.
        if (basedOn.BasedOn != null)
        {
            ApplyBasedOnParagraphProperties(basedOn.BasedOn, xmlpara, fontSize);
        }
        // A style without its own pPr returns false, yet its ancestors' properties have already
        // been applied above.
        if (basedOn.StyleParagraphProperties == null)
        {
            return false;
        }
        ApplyParagraphProperties(basedOn.StyleParagraphProperties, xmlpara, fontSize);
        return true;
    }


    /// <summary>w:jc to the paragraph's alignment.</summary>
    internal static unsafe void GetParagraphAlignment(W.Justification justification, ParaAlign* align)
    {
        // A jc element without val leaves the alignment the caller already had.
        if (justification.Val == null)
        {
            return;
        }
        switch (justification.Val.Value)
        {
            case W.JustificationValues.Right:
            case W.JustificationValues.End:
                *align = ParaAlign.eRight;
                break;
            case W.JustificationValues.Center:
                *align = ParaAlign.eCenter;
                break;
            // Distribute is treated the same as both and gives justified text.
            case W.JustificationValues.Both:
            case W.JustificationValues.Distribute:
                *align = ParaAlign.eJustify;
                break;
            // Left, start and every other value fall back to left alignment.
            default:
                *align = ParaAlign.eLeft;
                break;
        }
    }

    /// <summary>w:ind (twips) to indent and margins in points; a hanging indent is a negative indent.</summary>
    internal static unsafe void ApplyIndentation(W.Indentation indentation, XMLTextParagraph* xmlpara)
    {
        // The logical start and end attributes are read only when left or right is absent; with
        // neither, the existing margin stays.
        StringValue left = indentation.Left ?? indentation.Start;
        StringValue right = indentation.Right ?? indentation.End;
        if (left != null)
        {
            SetIndentFromTwips(ReadTwips(left), &xmlpara->marginLeft);
        }
        if (right != null)
        {
            SetIndentFromTwips(ReadTwips(right), &xmlpara->marginRight);
        }
        if (indentation.FirstLine != null)
        {
            SetIndentFromTwips(ReadTwips(indentation.FirstLine), &xmlpara->indent);
        }
        // Hanging is handled after first-line, so when both are present hanging wins; hanging 360
        // becomes an indent of -360 twips, which is -18 pt.
        if (indentation.Hanging != null)
        {
            SetIndentFromTwips(-ReadTwips(indentation.Hanging), &xmlpara->indent);
        }
    }

    /// <summary>w:spacing: before and after in points; line auto in 240ths of a line times the font size, else in points.</summary>
    internal static unsafe void ApplySpacing(W.SpacingBetweenLines spacing, XMLTextParagraph* xmlpara, double fontSize)
    {
        // Each spacing attribute is optional, and an absent one leaves the value from earlier
        // layers in place.
        if (spacing.Before != null)
        {
            SetSpacingFromTwips(ReadTwips(spacing.Before), &xmlpara->spaceBefore);
        }
        if (spacing.After != null)
        {
            SetSpacingFromTwips(ReadTwips(spacing.After), &xmlpara->spaceAfter);
        }
        if (spacing.Line != null)
        {
            if (spacing.LineRule == null || spacing.LineRule.Value == W.LineSpacingRuleValues.Auto)
            {
                SetSpacingFromLineUnits(ReadTwips(spacing.Line), 240.0, &xmlpara->lineSpacing, fontSize);
            }
            else
            {
                SetSpacingFromTwips(ReadTwips(spacing.Line), &xmlpara->lineSpacing);
            }
        }
    }

    private static int ReadTwips(StringValue value)
    {
        // Invariant culture keeps parsing independent of the machine's locale; a non-integer or
        // out-of-range value makes int.Parse throw, and nothing here catches it.
        return int.Parse(value.Value, CultureInfo.InvariantCulture);
    }

    /// <summary>A run: doc defaults, paragraph style chain, own rPr; its colour as SetFill(eText); its text and inline drawings.</summary>
    internal static unsafe int DrawRun(XMLDrawingInterface* painter, W.Run run, W.ParagraphStyleId paraStyleID, bool doesParaContainText, bool doesBodyContainText)
    {
        if (run == null)
        {
            // A null run returns 28 without drawing.
            return 28;
        }
        XMLTextRun xmlrun = default(XMLTextRun);
        // A starting size that the three property layers below may replace.
        xmlrun.fontSize = 10.0;
        ApplyDocDefaultRunProperties(&xmlrun);
        ApplyParagraphStyleRunProperties(paraStyleID, &xmlrun);
        // The run's own rPr goes last and only writes fields whose element is present, so it
        // changes only what it sets.
        ApplyWordRunProperties(run.RunProperties, &xmlrun);
        // Sent before any text below is drawn.
        DrawRunColor(painter, run);
        int hr = 0;
        foreach (OpenXmlElement child in run.Elements())
        {
            // Only text, tab and drawing children are drawn and any other run child is passed
            // over; only drawing results feed the returned code.
            switch (child)
            {
                case W.Text text:
                    DrawRunText(painter, &xmlrun, text.Text);
                    break;
                case W.TabChar _:
                    // A tab goes through the same text path as a literal tab character.
                    DrawRunText(painter, &xmlrun, "\t");
                    break;
                case W.Drawing drawing:
                    hr |= DrawDrawing(painter, drawing);
                    break;
            }
        }
        return hr;
    }

    /// <summary>Word run properties (doc defaults, style or direct): font, size, bold, italic, underline, strike, highlight.</summary>
    internal static unsafe void ApplyWordRunProperties(OpenXmlElement runProps, XMLTextRun* xmlrun)
    {
        // A null properties element leaves xmlrun untouched, so callers can pass a missing layer
        // straight in.
        if (runProps == null)
        {
            return;
        }
        W.RunFonts fonts = runProps.GetFirstChild<W.RunFonts>();
        if (fonts != null)
        {
            string themeFont = null;
            // Only the ascii slot is read: an explicit font name beats the theme font, and a theme
            // font GetThemeFont cannot resolve leaves the name unchanged.
            if (fonts.Ascii != null)
            {
                SetRunFontName(xmlrun, fonts.Ascii.Value);
            }
            else if (fonts.AsciiTheme != null && GetThemeFont(fonts.AsciiTheme.Value, ref themeFont))
            {
                SetRunFontName(xmlrun, themeFont);
            }
        }
        W.FontSize size = runProps.GetFirstChild<W.FontSize>();
        if (size != null && size.Val != null)
        {
            // w:sz is in half-points, so sz="24" gives 12 pt.
            xmlrun->fontSize = double.Parse(size.Val.Value, CultureInfo.InvariantCulture) / 2.0;
        }
        W.Bold bold = runProps.GetFirstChild<W.Bold>();
        if (bold != null)
        {
            // A toggle element with no val is on, and val false turns it off, which lets a later
            // layer switch off what an earlier one turned on.
            xmlrun->bold = (byte)(bold.Val == null || bold.Val.Value ? 1 : 0);
        }
        W.Italic italic = runProps.GetFirstChild<W.Italic>();
        if (italic != null)
        {
            xmlrun->italic = (byte)(italic.Val == null || italic.Val.Value ? 1 : 0);
        }
        W.Underline underline = runProps.GetFirstChild<W.Underline>();
        if (underline != null)
        {
            // Any underline value other than none, such as double or wave, is stored as plain on.
            xmlrun->underline = (byte)(underline.Val == null || underline.Val.Value != W.UnderlineValues.None ? 1 : 0);
        }
        W.Strike strike = runProps.GetFirstChild<W.Strike>();
        if (strike != null)
        {
            xmlrun->strike = (byte)(strike.Val == null || strike.Val.Value ? 1 : 0);
        }
        W.Highlight highlight = runProps.GetFirstChild<W.Highlight>();
        if (highlight != null)
        {
            // The flag follows whether GetHighlightColor produced a colour, so an unresolved
            // highlight clears a flag set by an earlier layer.
            xmlrun->hasHighlight = (byte)(GetHighlightColor(highlight, &xmlrun->highlight) ? 1 : 0);
        }
    }


    /// <summary>w:color as SetFill(eText): a theme colour through GetThemeColor, else hex; auto sets nothing.</summary>
    internal static unsafe bool SetRunColor(XMLDrawingInterface* painter, W.Color color)
    {
        XMLRGBAColor rgb = default(XMLRGBAColor);
        bool found;
        // A theme colour takes precedence over val when both are present.
        if (color.ThemeColor != null)
        {
            found = GetThemeColor(&rgb, color.ThemeColor.Value);
        }
        else if (color.Val == null || color.Val.Value == "auto")
        {
            // A missing val or auto sends nothing to the painter and returns false.
            return false;
        }
        else
        {
            found = GetHexColor(&rgb, color.Val.Value);
        }
        // The painter only receives a colour that was actually resolved, and the return value
        // reports whether it was.
        if (found)
        {
            painter->SetFill(painter, FillRef.eText, &rgb);
        }
        return found;
    }


    #endregion

    #region DRAWINGS

    /// <summary>An anchored drawing: a group at its position whose child space is the graphic's size.</summary>
    internal static unsafe int DrawAnchor(XMLDrawingInterface* painter, DW.Anchor anchor)
    {
        XMLPoint position = default(XMLPoint);
        // Position starts at 0,0 before GetAnchorOffset fills it.
        GetAnchorOffset(anchor, &position);
        XMLShapeAttrib attrib = default(XMLShapeAttrib);
        attrib.x = position.x;
        attrib.y = position.y;
        if (anchor.Extent != null)
        {
            // Width equals childWidth and height equals childHeight, so child coordinates map one
            // to one onto the group's size in points; without an extent all four stay 0.
            attrib.width = attrib.childWidth = EmuToPoint(anchor.Extent.Cx.Value);
            attrib.height = attrib.childHeight = EmuToPoint(anchor.Extent.Cy.Value);
        }
        // BeginGroup and EndGroup bracket the graphic so it is placed inside the anchor's box.
        painter->BeginGroup(painter, &attrib);
        int hr = DrawGraphic(painter, anchor.GetFirstChild<A.Graphic>());
        painter->EndGroup(painter);
        return hr;
    }

    /// <summary>An inline drawing: its graphic where the text puts it.</summary>
    internal static unsafe int DrawInline(XMLDrawingInterface* painter, DW.Inline inline)
    {
        // No group is opened, so the inline graphic gets no offset or size from this method.
        return DrawGraphic(painter, inline.GetFirstChild<A.Graphic>());
    }

    /// <summary>wp:simplePos in EMU to points.</summary>
    internal static unsafe bool GetAnchorOffset(DW.SimplePosition simplePos, XMLPoint* offset)
    {
        // EMU run 914400 per inch and 12700 per point, so X = 914400 becomes 72 pt.
        offset->x = EmuToPoint(simplePos.X.Value);
        offset->y = EmuToPoint(simplePos.Y.Value);
        return true;
    }

    /// <summary>wp:positionH and wp:positionV offsets in EMU to points.</summary>
    internal static unsafe bool GetAnchorOffset(DW.HorizontalPosition horzPos, DW.VerticalPosition vertPos, XMLPoint* offset)
    {
        // Each axis is read on its own, and only from a positionOffset; any other horizontal or
        // vertical position leaves the caller's value.
        if (horzPos?.PositionOffset != null)
        {
            // The offset is element text, so it is parsed as a long with invariant culture.
            offset->x = EmuToPoint(long.Parse(horzPos.PositionOffset.Text, CultureInfo.InvariantCulture));
        }
        if (vertPos?.PositionOffset != null)
        {
            offset->y = EmuToPoint(long.Parse(vertPos.PositionOffset.Text, CultureInfo.InvariantCulture));
        }
        // True only when both position elements exist, even if one of them has no offset.
        return horzPos != null && vertPos != null;
    }

    /// <summary>A wps shape: its transform, style fill and line, own fill, outline and geometry, then its text box.</summary>
    internal static unsafe int DrawWordShape(XMLDrawingInterface* painter, Wps.WordprocessingShape shape, bool isConnShape)
    {
        if (shape == null)
        {
            // A null shape returns 31.
            return 31;
        }
        Wps.ShapeProperties shapeProps = shape.GetFirstChild<Wps.ShapeProperties>();
        Wps.ShapeStyle shapeStyle = shape.GetFirstChild<Wps.ShapeStyle>();
        XMLShapeAttrib attrib = default(XMLShapeAttrib);
        GetTransformAttrib(shapeProps?.Transform2D, &attrib, 1.0, 1.0);
        // BeginShape comes before fill, line and geometry, so those calls apply to this shape
        // until EndShape.
        painter->BeginShape(painter, &attrib);
        XMLRGBAColor fill = default(XMLRGBAColor);
        // The style's fill reference is sent only when a colour was found for it.
        if (GetFillReferenceColor(&fill, shapeStyle))
        {
            painter->SetFill(painter, FillRef.eShape, &fill);
        }
        XMLFrameProperties frame = default(XMLFrameProperties);
        DrawShapeStyleLine(painter, shapeStyle, &frame, false);
        // The geometry call's code is what this method returns; the text box draw is not folded
        // in.
        int hr = GetGeometry(painter, shapeProps, false, isConnShape);
        Wps.TextBoxInfo2 textBox = shape.GetFirstChild<Wps.TextBoxInfo2>();
        // The text box is drawn after the geometry but before EndShape, so it belongs to the same
        // shape.
        if (textBox != null)
        {
            XMLTextBody textBody = default(XMLTextBody);
            // Insets come from wps:bodyPr, and textBody is then passed by value.
            ReadTextBodyInsets(shape.GetFirstChild<Wps.TextBodyProperties>(), &textBody);
            DrawTextBoxInfo(painter, textBox, textBody);
        }
        painter->EndShape(painter);
        return hr;
    }

    /// <summary>A style's lnRef as SetLine(eShape): its colour, and the width and style of the theme's lnStyleLst entry.</summary>
    internal static unsafe bool DrawWordLineReference(XMLDrawingInterface* painter, XMLFrameProperties* frameProps, A.LineReference lineRef, bool isPicture)
    {
        // The colour is read first, so a lineRef whose index finds no theme entry still draws with
        // that colour.
        GetColorByColorStructure(&frameProps->color, lineRef);
        A.FormatScheme formatScheme = null;
        OpenXmlElement lineStyle = null;
        // The index picks an entry of the theme's lnStyleLst through GetChildElement; any failing
        // step skips the outline, and an entry that is not an a:ln reaches ApplyOutlineToFrame as
        // null.
        if (lineRef.Index != null && GetFormatScheme(ref formatScheme) && GetChildElement((int)lineRef.Index.Value, formatScheme.LineStyleList, ref lineStyle))
        {
            ApplyOutlineToFrame(frameProps, lineStyle as A.Outline, isPicture);
        }
        // SetLine runs in every case, and the method always returns true.
        painter->SetLine(painter, FillRef.eShape, frameProps);
        return true;
    }

    /// <summary>A text box's content between BeginTextBody and EndTextBody.</summary>
    internal static unsafe bool DrawTextBoxContent(XMLDrawingInterface* painter, W.TextBoxContent textBoxContent, XMLTextBody textbody)
    {
        // textbody is a by-value copy, so the painter receives the address of this local copy.
        painter->BeginTextBody(painter, &textbody);
        bool doesBodyContainText = ContainsText(textBoxContent);
        bool result = true;
        foreach (OpenXmlElement element in textBoxContent.Elements())
        {
            // &= keeps drawing every element after a failure and reports false if any one of them
            // failed.
            result &= DrawTextBoxElement(painter, element, doesBodyContainText);
        }
        painter->EndTextBody(painter);
        return result;
    }

    /// <summary>A picture: its image bytes and size, then its outline when it has one.</summary>
    internal static unsafe int DrawPicture(XMLDrawingInterface* painter, Pic.Picture picture)
    {
        if (picture == null)
        {
            // A null picture returns 31.
            return 31;
        }
        Pic.ShapeProperties shapeProps = picture.ShapeProperties;
        XMLShapeAttrib attrib = default(XMLShapeAttrib);
        XMLImage image = default(XMLImage);
        double height = 0.0, width = 0.0;
        // The size read from spPr is copied into the image so DrawImage gets it along with attrib.
        GetPictureShapeSize(shapeProps, &attrib, &height, &width);
        image.width = width;
        image.height = height;
        ImagePart imagePart = null;
        StringValue embed = picture.BlipFill?.Blip?.Embed;
        // With no r:embed or no matching image part, DrawImage still runs, with no image bytes
        // read.
        if (embed != null && GetWordImagePart(embed.Value, ref imagePart))
        {
            ReadImagePart(imagePart, &image);
        }
        painter->DrawImage(painter, &image, &attrib);
        int hr = 0;
        // The outline is drawn after the image so it lies on top, with isPicture true.
        if (HasOutline(shapeProps))
        {
            hr = GetGeometry(painter, shapeProps, true, false);
        }
        // The image data is freed only after the painter and geometry calls are done with it.
        FreeImage(&image);
        return hr;
    }

    /// <summary>A Word group (wpg:wgp or wpg:grpSp): its fill and child space, then its shapes.</summary>
    internal static unsafe int DrawWordGroup(XMLDrawingInterface* painter, OpenXmlElement group)
    {
        if (group == null)
        {
            // A null group returns 31.
            return 31;
        }
        XMLShapeAttrib attrib = default(XMLShapeAttrib);
        // Group properties are read before BeginGroup because the box and child space must already
        // be in attrib when the group opens.
        DrawGroupShapeProperties(painter, group.GetFirstChild<Wpg.GroupShapeProperties>(), &attrib);
        painter->BeginGroup(painter, &attrib);
        int hr = DrawShapeContainer(painter, group);
        painter->EndGroup(painter);
        return hr;
    }


    /// <summary>
    /// These overloads route Word shape, picture and group properties to the shared fill and
    /// outline helpers; each one targets eShape except SetGroupFill, which takes the FillRef from
    /// the caller, and every one passes false as the last flag.
    /// </summary>
    internal static unsafe bool SetShapeFill(XMLDrawingInterface* painter, Wps.ShapeProperties shapeProps) { return SetFillFromProperties(painter, shapeProps, FillRef.eShape, false); }
    internal static unsafe bool SetShapeFill(XMLDrawingInterface* painter, Pic.ShapeProperties shapeProps) { return SetFillFromProperties(painter, shapeProps, FillRef.eShape, false); }
    internal static unsafe bool SetGroupFill(XMLDrawingInterface* painter, Wpg.GroupShapeProperties groupProps, FillRef which) { return SetFillFromProperties(painter, groupProps, which, false); }
    internal static unsafe bool SetShapeLine(XMLDrawingInterface* painter, Wps.ShapeProperties shapeProps, bool isPicture) { return SetLineFromOutline(painter, shapeProps.GetFirstChild<A.Outline>(), FillRef.eShape, isPicture, false); }
    internal static unsafe bool SetShapeLine(XMLDrawingInterface* painter, Pic.ShapeProperties shapeProps, bool isPicture) { return SetLineFromOutline(painter, shapeProps.GetFirstChild<A.Outline>(), FillRef.eShape, isPicture, false); }

    #endregion
}
