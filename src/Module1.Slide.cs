/*
 * Draws one slide of the held presentation by calling into the painter. DrawSlide picks the
 * background from the first of slide, layout and master that has one. It then draws the master
 * tree, the layout tree and the slide's own tree in that order, so later shapes paint over earlier
 * ones, and it skips master and layout placeholders. Each tree element is dispatched by type; text
 * is built by layering inherited styles under each paragraph's and run's own properties. The
 * selected slide and isDrawingLayoutTree are shared state that image lookups read, so DrawSlide
 * switches them around each tree.
 */
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using openxmlapi;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

/// <summary>A .pptx slide through the painter: background, master and layout shapes, then the slide's shape tree.</summary>
internal partial class Module1
{
    /// <summary>DrawPage for PowerPoint: selects slide <paramref name="index"/>; 7 when there is none.</summary>
    internal static unsafe int DrawSlide(XMLPptRef presentation, XMLDrawingInterface* painter, int index)
    {
        // Returns before any painter call, so a missing slide paints nothing.
        if (!presentation.SelectSlide(index))
        {
            return 7;
        }
        // The cast yields null for a part of another type; the null-conditional chain then turns
        // the layout, master and their data into null instead of throwing.
        SlidePart slidePart = XMLPptRef.GetPresentationPart().GetPartById(XMLPptRef.GetCurrentSlideId().RelationshipId) as SlidePart;
        SlideLayoutPart layoutPart = slidePart?.SlideLayoutPart;
        SlideMasterPart masterPart = layoutPart?.SlideMasterPart;
        P.CommonSlideData slideData = slidePart?.Slide?.CommonSlideData;
        P.CommonSlideData layoutData = layoutPart?.SlideLayout?.CommonSlideData;
        P.CommonSlideData masterData = masterPart?.SlideMaster?.CommonSlideData;
        // The slide's own p:bg wins, then the layout's, then the master's; the result is ignored.
        DrawSlideBackground(painter, slideData?.Background ?? layoutData?.Background ?? masterData?.Background);
        // The trees' results are ORed, so the return is nonzero if any tree returned nonzero;
        // three results of 0 give 0.
        int hr = 0;
        if (masterData != null)
        {
            // GetSlideImagePart reads the master's part when no slide is current
            presentation.SelectSlide(-1);
            // Passing true makes the master's placeholders draw nothing.
            hr |= DrawShapeTree(painter, masterData.ShapeTree, true);
            // Reselecting the slide makes it current again for the layout tree, the slide tree and
            // later calls.
            presentation.SelectSlide(index);
        }
        if (layoutData != null)
        {
            isDrawingLayoutTree = true;
            hr |= DrawShapeTree(painter, layoutData.ShapeTree, true);
        }
        // The flag is cleared even when no layout was drawn, so the slide tree's images come from
        // the slide.
        isDrawingLayoutTree = false;
        // Drawn last with isMaster false, so the slide's placeholders are drawn; a missing slide
        // passes a null tree.
        return hr | DrawShapeTree(painter, slideData?.ShapeTree, false);
    }

    /// <summary>True while DrawSlide draws the layout's tree: GetSlideImagePart reads the layout's part then.</summary>
    private static bool isDrawingLayoutTree;

    /// <summary>p:bg as SetFill(eBackground): its bgPr fill, or its bgRef colour.</summary>
    internal static unsafe bool DrawSlideBackground(XMLDrawingInterface* painter, P.Background background)
    {
        if (background == null)
        {
            return false;
        }
        // A bgPr fill takes precedence over a bgRef colour.
        if (background.BackgroundProperties != null)
        {
            return DrawBackgroundProperties(painter, background.BackgroundProperties);
        }
        XMLRGBAColor color = default(XMLRGBAColor);
        // If the colour can't be resolved, nothing is sent to the painter.
        if (!GetSlideColorByColorStructure(&color, background.BackgroundStyleReference))
        {
            return false;
        }
        painter->SetFill(painter, FillRef.eBackground, &color);
        return true;
    }

    /// <summary>One shape-tree element: p:sp, p:pic, p:grpSp or p:cxnSp; placeholders of a master or layout are skipped.</summary>
    internal static unsafe int DrawShapeTreeElement(XMLDrawingInterface* painter, OpenXmlElement element, bool isMaster)
    {
        switch (element)
        {
            case P.Shape shape: return DrawPresentationShape(painter, shape, isMaster);
            case P.Picture picture: return DrawPresentationPicture(painter, picture, isMaster);
            // Group properties are read before BeginGroup so the painter has them first; the
            // children are drawn between BeginGroup and EndGroup, and each begin must be paired
            // with its end.
            case P.GroupShape group:
                {
                    XMLShapeAttrib attrib = default(XMLShapeAttrib);
                    DrawGroupShapeProperties(painter, group.GroupShapeProperties, &attrib);
                    painter->BeginGroup(painter, &attrib);
                    int hr = DrawShapeContainer(painter, group, isMaster);
                    painter->EndGroup(painter);
                    return hr;
                }
            // A connector has no fill step, only its style line and geometry, and it passes true
            // as GetGeometry's last argument where p:sp passes false.
            case P.ConnectionShape connection:
                {
                    XMLShapeAttrib attrib = default(XMLShapeAttrib);
                    double height = 0.0, width = 0.0;
                    GetShapeSize(connection.ShapeProperties, &attrib, &height, &width);
                    painter->BeginShape(painter, &attrib);
                    XMLFrameProperties frame = default(XMLFrameProperties);
                    DrawShapeStyleLine(painter, connection.ShapeStyle, &frame, false);
                    int hr = GetGeometry(painter, connection.ShapeProperties, false, true);
                    painter->EndShape(painter);
                    return hr;
                }
            // Any other child, such as p:graphicFrame or the tree's nvGrpSpPr, draws nothing and
            // returns 0.
            default:
                return 0;
        }
    }

    /// <summary>p:sp: transform (the layout's for a placeholder without one), style, fill, outline, geometry (the master's when it has none), text.</summary>
    internal static unsafe int DrawPresentationShape(XMLDrawingInterface* painter, P.Shape shape, bool isMaster)
    {
        P.PlaceholderShape placeHolder = null;
        uint elementID = 0;
        bool isPlaceholder = GetPlaceholderShape(shape.NonVisualShapeProperties, ref placeHolder, &elementID);
        // Returning before BeginShape leaves master and layout placeholders without any painter
        // call.
        if (isPlaceholder && isMaster)
        {
            return 0;
        }
        P.ShapeProperties shapeProps = shape.ShapeProperties;
        A.Transform2D transform = shapeProps?.Transform2D;
        // A slide placeholder with no xfrm takes its position from the matching layout
        // placeholder.
        if (transform == null && isPlaceholder)
        {
            GetLayoutPlaceholderTransform(placeHolder, (int)elementID, ref transform);
        }
        XMLShapeAttrib attrib = default(XMLShapeAttrib);
        double height = 0.0, width = 0.0;
        GetShapeSize(transform, &attrib, &height, &width);
        painter->BeginShape(painter, &attrib);
        XMLRGBAColor fill = default(XMLRGBAColor);
        // Only a p:style fillRef colour is sent here as the shape fill.
        if (GetFillReferenceColor(&fill, shape.ShapeStyle))
        {
            painter->SetFill(painter, FillRef.eShape, &fill);
        }
        XMLFrameProperties frame = default(XMLFrameProperties);
        DrawShapeStyleLine(painter, shape.ShapeStyle, &frame, false);
        int hr = GetGeometry(painter, shapeProps, false, false);
        P.ShapeProperties masterProps = null;
        // A placeholder with neither custGeom nor prstGeom uses the master placeholder's geometry
        // with this shape's transform, and that result replaces hr.
        if (isPlaceholder && shapeProps?.GetFirstChild<A.CustomGeometry>() == null && shapeProps?.GetFirstChild<A.PresetGeometry>() == null
            && GetMasterPlaceholderShapeProperties(placeHolder, (int)elementID, ref masterProps))
        {
            hr = DrawGeometry(painter, masterProps, transform);
        }
        if (shape.TextBody != null)
        {
            // Non-placeholders pass null, so their text uses the Object placeholder type.
            DrawPresentationTextBody(painter, shape.TextBody, isPlaceholder ? placeHolder : null);
        }
        // Text is drawn before EndShape, so it belongs to this shape.
        painter->EndShape(painter);
        return hr;
    }

    /// <summary>p:pic: its image bytes and size, then its outline and geometry.</summary>
    internal static unsafe int DrawPresentationPicture(XMLDrawingInterface* painter, P.Picture picture, bool isMaster)
    {
        P.PlaceholderShape placeHolder = null;
        uint elementID = 0;
        if (GetPlaceholderShape(picture.NonVisualPictureProperties, ref placeHolder, &elementID) && isMaster)
        {
            return 0;
        }
        XMLShapeAttrib attrib = default(XMLShapeAttrib);
        XMLImage image = default(XMLImage);
        // The size is written straight into the image record.
        GetShapeSize(picture.ShapeProperties, &attrib, &image.height, &image.width);
        ImagePart imagePart = null;
        StringValue embed = picture.BlipFill?.Blip?.Embed;
        // The lookup reads whichever part is current, so it depends on the slide selection and
        // isDrawingLayoutTree; if it fails, DrawImage still gets the default, empty image.
        if (embed != null && GetSlideImagePart(embed.Value, ref imagePart))
        {
            ReadImagePart(imagePart, &image);
        }
        // The image is drawn before GetGeometry, so the picture's outline comes after it.
        painter->DrawImage(painter, &image, &attrib);
        int hr = GetGeometry(painter, picture.ShapeProperties, true, false);
        // FreeImage runs only after both painter calls have returned.
        FreeImage(&image);
        return hr;
    }

    /// <summary>p:txBody: its insets, then each paragraph (text styles, list style, own pPr) and run (text styles, own rPr, fill, outline).</summary>
    internal static unsafe void DrawPresentationTextBody(XMLDrawingInterface* painter, P.TextBody textBody, P.PlaceholderShape placeHolder)
    {
        P.PlaceholderValues placeHolderType = GetPlaceholderType(placeHolder);
        XMLTextBody body = default(XMLTextBody);
        ReadTextBodyInsets(textBody.BodyProperties, &body);
        painter->BeginTextBody(painter, &body);
        foreach (A.Paragraph para in textBody.Elements<A.Paragraph>())
        {
            // Each paragraph is built in layers: inherited properties first, then its own pPr, so
            // explicit values win.
            XMLTextParagraph xmlpara = default(XMLTextParagraph);
            if (placeHolder != null)
            {
                ApplyInheritedParagraphProperties(para, &xmlpara, placeHolderType);
            }
            else
            {
                ApplyInheritedParagraphProperties(para, &xmlpara);
            }
            if (para.ParagraphProperties != null)
            {
                ApplyParagraphProperties(para.ParagraphProperties, &xmlpara, placeHolderType);
            }
            painter->BeginParagraph(painter, &xmlpara);
            foreach (A.Run run in para.Elements<A.Run>())
            {
                XMLTextRun xmlrun = default(XMLTextRun);
                // The 18-point starting size holds only if neither inherited nor own properties
                // set sz.
                xmlrun.fontSize = 18.0;
                ApplyInheritedRunProperties(run, &xmlrun, placeHolderType);
                if (run.RunProperties != null)
                {
                    ApplyRunProperties(run.RunProperties, &xmlrun);
                }
                // Fill and outline reach the painter before the run's text is drawn.
                SetRunFillOrInherited(painter, run);
                DrawRunOutline(painter, run);
                // Only a:r children are visited, so a:br and a:fld produce no painter calls; a run
                // without a:t passes null text.
                DrawRunText(painter, &xmlrun, run.Text?.Text);
            }
            painter->EndParagraph(painter);
        }
        painter->EndTextBody(painter);
    }

    /// <summary>A placeholder's type; ECMA's default (obj) when it names none, and for shapes that are not placeholders.</summary>
    private static P.PlaceholderValues GetPlaceholderType(P.PlaceholderShape placeHolder)
    {
        return placeHolder?.Type != null ? placeHolder.Type.Value : P.PlaceholderValues.Object;
    }

    #region TEXT

    /// <summary>Character properties (rPr, defRPr) into the run: size, bold, italic, underline, strike, font (theme fonts through GetSlideThemeFont).</summary>
    internal static unsafe void ApplyRunProperties(A.TextCharacterPropertiesType runProps, XMLTextRun* xmlrun)
    {
        // With null properties, the run keeps its earlier values.
        if (runProps == null)
        {
            return;
        }
        if (runProps.FontSize != null)
        {
            // sz is in hundredths of a point, so 1800 becomes 18.0.
            xmlrun->fontSize = runProps.FontSize.Value / 100.0;
        }
        if (runProps.Bold != null)
        {
            // Absent attributes leave earlier values untouched, which lets the inherited layers
            // stay in effect.
            xmlrun->bold = (byte)(runProps.Bold.Value ? 1 : 0);
        }
        if (runProps.Italic != null)
        {
            xmlrun->italic = (byte)(runProps.Italic.Value ? 1 : 0);
        }
        if (runProps.Underline != null)
        {
            // Any underline kind other than none counts as underlined.
            xmlrun->underline = (byte)(runProps.Underline.Value != A.TextUnderlineValues.None ? 1 : 0);
        }
        if (runProps.Strike != null)
        {
            // Both sngStrike and dblStrike become 1.
            xmlrun->strike = (byte)(runProps.Strike.Value != A.TextStrikeValues.NoStrike ? 1 : 0);
        }
        // The Latin typeface is preferred, and the East Asian one is used only when there is no
        // Latin typeface.
        string typeface = runProps.GetFirstChild<A.LatinFont>()?.Typeface?.Value ?? runProps.GetFirstChild<A.EastAsianFont>()?.Typeface?.Value;
        if (typeface != null)
        {
            // A leading "+" marks a theme font reference such as "+mn-lt", resolved together with
            // the run's lang.
            SetRunFontName(xmlrun, typeface.StartsWith("+") ? GetSlideThemeFont(typeface, runProps.Language?.Value) : typeface);
        }
    }

    /// <summary>Paragraph properties (lvl1pPr, defPPr, pPr) into the paragraph: alignment, margins, indent, tab size, spacing.</summary>
    internal static unsafe bool ApplyParagraphProperties(A.TextParagraphPropertiesType paraProps, XMLTextParagraph* xmlpara, P.PlaceholderValues placeHolderType)
    {
        if (paraProps == null)
        {
            // Returns false only for null; otherwise true, even when no attribute is set.
            return false;
        }
        if (paraProps.Alignment != null)
        {
            GetParagraphAlignment(paraProps.Alignment.Value, (ParaAlign*)xmlpara);
        }
        if (paraProps.LeftMargin != null)
        {
            // marL, marR, indent and defTabSz are EMU values in the file and are handed to the
            // SetSlide helpers.
            SetSlideLeftMargin(paraProps.LeftMargin.Value, &xmlpara->marginLeft);
        }
        if (paraProps.RightMargin != null)
        {
            SetSlideRightMargin(paraProps.RightMargin.Value, &xmlpara->marginRight);
        }
        if (paraProps.Indent != null)
        {
            SetSlideIndent(paraProps.Indent.Value, &xmlpara->indent);
        }
        if (paraProps.DefaultTabSize != null)
        {
            SetSlideTabSize(paraProps.DefaultTabSize.Value, &xmlpara->tabSize);
        }
        // The spacing helpers run even when the element is absent, and each gets the placeholder
        // type.
        calculateLineSpacing(paraProps.LineSpacing, &xmlpara->lineSpacing, placeHolderType);
        calculateSpaceBefore(paraProps.SpaceBefore, &xmlpara->spaceBefore, placeHolderType);
        calculateSpaceAfter(paraProps.SpaceAfter, &xmlpara->spaceAfter, placeHolderType);
        return true;
    }


    /// <summary>The font size (points) of a placeholder type's level-1 text style; 18 when it has none.</summary>
    internal static double GetTextStyleFontSize(P.PlaceholderValues placeHolderType)
    {
        A.Level1ParagraphProperties level1 = null;
        // If the style lookup fails, runProps stays null and the size falls back to 18.
        A.DefaultRunProperties runProps = GetLevel1ParagraphProperties(ref level1, placeHolderType) ? level1.GetFirstChild<A.DefaultRunProperties>() : null;
        // sz="4400" gives 44.0.
        return runProps?.FontSize != null ? runProps.FontSize.Value / 100.0 : 18.0;
    }

    /// <summary>A run's fill when its rPr has none: the paragraph's, the list style's, then the text style's defRPr fill.</summary>
    internal static unsafe bool SetInheritedRunFill(XMLDrawingInterface* painter, A.Run run)
    {
        A.Paragraph para = run.Parent as A.Paragraph;
        A.DefaultRunProperties runProps = null;
        // Both the lookup and the fill must succeed; a defRPr without a fill falls through to the
        // next source.
        if (GetParagraphDefaultRunProperties(para, ref runProps) && SetDefaultRunFill(painter, runProps))
        {
            return true;
        }
        A.DefaultParagraphProperties listProps = null;
        if (para != null && GetListStyleDefaultParagraphProperties(para, ref listProps) && SetDefaultRunFill(painter, listProps.GetFirstChild<A.DefaultRunProperties>()))
        {
            return true;
        }
        // The placeholder comes from the nearest p:sp ancestor; if there is none, the overload
        // without a type is used.
        P.PlaceholderShape placeHolder = run.Ancestors<P.Shape>().FirstOrDefault()?.NonVisualShapeProperties?.ApplicationNonVisualDrawingProperties?.PlaceholderShape;
        A.Level1ParagraphProperties level1 = null;
        bool hasStyle = placeHolder != null ? GetLevel1ParagraphProperties(ref level1, GetPlaceholderType(placeHolder)) : GetLevel1ParagraphProperties(ref level1);
        // Returns false when no text style is found or its defRPr sets no fill.
        return hasStyle && SetDefaultRunFill(painter, level1.GetFirstChild<A.DefaultRunProperties>());
    }

    #endregion

    #region FILL AND OUTLINE

    /// <summary>The fill of a shape, group, background or run properties element as SetFill(<paramref name="which"/>); false when none.</summary>
    internal static unsafe bool SetSlideFill(XMLDrawingInterface* painter, OpenXmlElement properties, FillRef which)
    {
        return SetFillFromProperties(painter, properties, which, true);
    }

    /// <summary>
    /// Thin wrappers that fix the element type; only the shape version also fixes eShape.
    /// </summary>
    internal static unsafe bool SetShapeFill(XMLDrawingInterface* painter, P.ShapeProperties shapeProps) { return SetSlideFill(painter, shapeProps, FillRef.eShape); }
    internal static unsafe bool SetGroupFill(XMLDrawingInterface* painter, P.GroupShapeProperties groupProps, FillRef which) { return SetSlideFill(painter, groupProps, which); }
    internal static unsafe bool SetBackgroundFill(XMLDrawingInterface* painter, P.BackgroundProperties backgroundProps, FillRef which) { return SetSlideFill(painter, backgroundProps, which); }
    internal static unsafe bool SetRunPropertiesFill(XMLDrawingInterface* painter, A.RunProperties runProps, FillRef which) { return SetSlideFill(painter, runProps, which); }
    internal static unsafe bool SetRunPropertiesFill(XMLDrawingInterface* painter, A.DefaultRunProperties runProps, FillRef which) { return SetSlideFill(painter, runProps, which); }

    /// <summary>An a:ln as SetLine(<paramref name="which"/>).</summary>
    internal static unsafe bool SetSlideLine(XMLDrawingInterface* painter, A.Outline outline, FillRef which)
    {
        // Always passes false for isPicture.
        return SetLineFromOutline(painter, outline, which, false, true);
    }

    internal static unsafe bool SetShapeLine(XMLDrawingInterface* painter, P.ShapeProperties shapeProps, bool isPicture)
    {
        return SetLineFromOutline(painter, shapeProps.GetFirstChild<A.Outline>(), FillRef.eShape, isPicture, true);
    }

    /// <summary>A style's lnRef as SetLine(eShape): its colour, and the width and style of the theme's lnStyleLst entry.</summary>
    internal static unsafe bool DrawSlideLineReference(XMLDrawingInterface* painter, XMLFrameProperties* frameProps, A.LineReference lineRef, bool isPicture)
    {
        if (lineRef.Index == null || lineRef.Index.Value < 1)
        {
            return false; // lnStyleLst is 1-based: 0 is no line
        }
        // The colour result is ignored, so SetLine is called even when no colour resolves.
        GetSlideColorByColorStructure(&frameProps->color, lineRef);
        A.FormatScheme formatScheme = null;
        OpenXmlElement lineStyle = null;
        // Width and style are applied only when the theme has a format scheme and a matching
        // lnStyleLst entry.
        if (GetSlideFormatScheme(ref formatScheme) && GetSlideChildElement((int)lineRef.Index.Value, formatScheme.LineStyleList, ref lineStyle))
        {
            ApplyOutlineToFrame(frameProps, lineStyle as A.Outline, isPicture);
        }
        // Returns true for every index of 1 or more.
        painter->SetLine(painter, FillRef.eShape, frameProps);
        return true;
    }

    /// <summary>
    /// These check only that a scene3d or sp3d child is present, not its content.
    /// </summary>
    internal static bool HasScene3D(P.ShapeProperties shapeProps) { return shapeProps?.GetFirstChild<A.Scene3DType>() != null; }
    internal static bool HasShape3D(P.ShapeProperties shapeProps) { return shapeProps?.GetFirstChild<A.Shape3DType>() != null; }

    /// <summary>The 3D colour of a shape with a scene: its fill as SetFill(e3DRef).</summary>
    internal static unsafe bool SetShape3DColor(XMLDrawingInterface* painter, P.ShapeProperties shapeProps, bool isPicture, bool isConnShape)
    {
        return SetShape3DFill(painter, shapeProps);
    }

    #endregion
}
