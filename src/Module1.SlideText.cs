internal partial class Module1
{
    /// <summary>
    /// Treats the image as if its storage starts with a byte vector, and releases that vector
    /// through FreeVector.
    /// </summary>
    internal static unsafe void FreeImage(openxmlapi.XMLImage* t)
    {
        FreeVector((std.vector_uchar*)t);
    }
    internal static unsafe int GetGeometry(openxmlapi.XMLDrawingInterface* painter, global::DocumentFormat.OpenXml.Presentation.ShapeProperties sProps, System.Boolean isPicture, System.Boolean isConnShape)
    {
        // A null ShapeProperties ends the call before anything is set on the painter.
        if (sProps == null)
        {
            return 9;
        }
        // Pictures and connectors are painted with no fill, so only ordinary shapes take their
        // fill from sProps.
        if (!isPicture && !isConnShape)
        {
            SetShapeFill(painter, sProps);
        }
        else
        {
            SetNoFill(painter, 0);
        }
        // The outline is set for every kind of shape; isPicture is passed along so SetShapeLine
        // can treat picture borders differently.
        SetShapeLine(painter, sProps, isPicture);
        // When DrawGeometry reports nonzero, the 3D colour step is skipped; the method returns 0
        // on both paths once the painter has been set up.
        if (DrawGeometry(painter, sProps) != 0)
        {
            return 0;
        }
        // The 3D colour is applied only when the properties carry a scene-3D block and the shape
        // is not a picture.
        if (HasScene3D(sProps) && !isPicture)
        {
            SetShape3DColor(painter, sProps, false, isConnShape);
        }
        return 0;
    }
    internal static global::System.String GetSlideScriptFromLanguage(global::System.String src)
    {
        // Stays null for any language not matched below, so callers get null rather than a default
        // script.
        global::System.String result = null;
        // Japanese, Korean, Arabic and Thai match on the language prefix alone, so "ja-JP" and
        // "ko-KR" both match; Chinese must match a full tag, so "zh-HK" falls through and returns
        // null.
        if (src.StartsWith("ja-"))
        {
            result = "Jpan";
        }
        else if (src.StartsWith("ko-"))
        {
            result = "Hang";
        }
        else if (src == "zh-CN")
        {
            result = "Hans";
        }
        else if (src == "zh-TW")
        {
            result = "Hant";
        }
        else if (src.StartsWith("ar-"))
        {
            result = "Arab";
        }
        else if (src.StartsWith("th-"))
        {
            result = "Thai";
        }
        return result;
    }
    internal static global::System.Boolean GetSlideMinorThemeFont(global::System.String lang, ref global::System.String themeFont)
    {
        // When no theme is available, themeFont is left unchanged and the result is false.
        if (openxmlapi.XMLPptRef.GetTheme() is global::DocumentFormat.OpenXml.Drawing.Theme themePart)
        {
            if (themePart.ThemeElements == null)
            {
                return false;
            }
            if (themePart.ThemeElements.FontScheme == null)
            {
                return false;
            }
            global::DocumentFormat.OpenXml.Drawing.FontScheme fontScheme = themePart.ThemeElements.FontScheme;
            // The minor font's supplemental entries are searched for lang; the result is true only
            // when this lookup leaves a non-empty name in themeFont.
            GetSlideSupplementalFont(fontScheme.MinorFont, lang, ref themeFont);
            return themeFont != "";
        }
        return false;
    }
    internal static global::System.String GetSlideThemeFont(global::System.String fontName, global::System.String lang)
    {
        // Returned whenever there is no theme or font scheme, or when fontName is not a theme
        // reference.
        global::System.String result = "Calibri";
        if (openxmlapi.XMLPptRef.GetTheme() is global::DocumentFormat.OpenXml.Drawing.Theme themePart)
        {
            if (themePart.ThemeElements == null)
            {
                return result;
            }
            if (themePart.ThemeElements.FontScheme == null)
            {
                return result;
            }
            global::DocumentFormat.OpenXml.Drawing.FontScheme fontScheme = themePart.ThemeElements.FontScheme;
            global::DocumentFormat.OpenXml.Drawing.MajorFont majorFont = fontScheme.MajorFont;
            global::DocumentFormat.OpenXml.Drawing.MinorFont minorFont = fontScheme.MinorFont;
            // Names starting with "+mj" resolve against the major font and those starting with
            // "+mn" against the minor font; the full name and lang are passed so the resolver can
            // choose a script slot. For example, "+mn-lt" is resolved from the minor font, while
            // "Arial" keeps the default.
            if (fontName.StartsWith("+mj"))
            {
                result = ResolveThemeFontName(majorFont, fontName, lang);
            }
            else if (fontName.StartsWith("+mn"))
            {
                result = ResolveThemeFontName(minorFont, fontName, lang);
            }
        }
        return result;
    }
    internal static global::System.Boolean GetParagraphDefaultRunProperties(global::DocumentFormat.OpenXml.Drawing.Paragraph para, ref global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties defrunProps)
    {
        if (para == null)
        {
            return false;
        }
        // When the paragraph has no pPr, defrunProps keeps whatever value the caller passed in.
        if (para.GetFirstChild<global::DocumentFormat.OpenXml.Drawing.ParagraphProperties>() is global::DocumentFormat.OpenXml.Drawing.ParagraphProperties paras)
        {
            // Assigns the first default-run-properties child of pPr, which may be null, and
            // reports whether it was found.
            return (defrunProps = paras.GetFirstChild<global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties>()) != null;
        }
        return false;
    }
    internal static unsafe global::System.Boolean ApplyParagraphDefaultRunProperties(global::DocumentFormat.OpenXml.Drawing.Paragraph para, openxmlapi.XMLTextRun* xmlrun)
    {
        if (para == null)
        {
            return false;
        }
        if (para.GetFirstChild<global::DocumentFormat.OpenXml.Drawing.ParagraphProperties>() is global::DocumentFormat.OpenXml.Drawing.ParagraphProperties paras)
        {
            if (paras.GetFirstChild<global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties>() is global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties defProps)
            {
                // Only the paragraph-level default run properties are applied here; the run's own
                // rPr is handled elsewhere.
                ApplyRunProperties(defProps, xmlrun);
                return true;
            }
        }
        return false;
    }
    internal static global::System.Boolean GetListStyleDefaultParagraphProperties(global::DocumentFormat.OpenXml.Drawing.Paragraph para, ref global::DocumentFormat.OpenXml.Drawing.DefaultParagraphProperties defparaProps)
    {
        global::DocumentFormat.OpenXml.Drawing.ListStyle lstStyle;
        // The ListStyle sibling is looked for before the paragraph first, then after it, so a list
        // style on either side of the paragraph is found.
        if ((lstStyle = para.PreviousSibling<global::DocumentFormat.OpenXml.Drawing.ListStyle>()) == null)
        {
            if ((lstStyle = para.NextSibling<global::DocumentFormat.OpenXml.Drawing.ListStyle>()) == null)
            {
                return false;
            }
        }
        // Reports true only when the list style actually has default paragraph properties;
        // defparaProps receives that value, which may be null.
        return (defparaProps = lstStyle.DefaultParagraphProperties) != null;
    }
    internal static unsafe global::System.Boolean ApplyListStyleDefaultRunProperties(global::DocumentFormat.OpenXml.Drawing.Paragraph para, openxmlapi.XMLTextRun* xmlrun)
    {
        if (para == null)
        {
            return false;
        }
        global::DocumentFormat.OpenXml.Drawing.ListStyle lstStyle;
        // Uses the same sibling search as GetListStyleDefaultParagraphProperties; each missing
        // level (list style, default paragraph properties, default run properties) returns false
        // without touching xmlrun.
        if ((lstStyle = para.PreviousSibling<global::DocumentFormat.OpenXml.Drawing.ListStyle>()) == null)
        {
            if ((lstStyle = para.NextSibling<global::DocumentFormat.OpenXml.Drawing.ListStyle>()) == null)
            {
                return false;
            }
        }
        global::DocumentFormat.OpenXml.Drawing.DefaultParagraphProperties paraProps = lstStyle.DefaultParagraphProperties;
        if (paraProps == null)
        {
            return false;
        }
        global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties defProps = paraProps.GetFirstChild<global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties>();
        if (defProps == null)
        {
            return false;
        }
        ApplyRunProperties(defProps, xmlrun);
        return true;
    }
    internal static global::System.Boolean GetDefaultTextStyle(ref global::DocumentFormat.OpenXml.Presentation.DefaultTextStyle tStyle)
    {
        // Walks presentation part to Presentation to DefaultTextStyle; a null at any step gives
        // false.
        if (openxmlapi.XMLPptRef.GetPresentationPart() is global::DocumentFormat.OpenXml.Packaging.PresentationPart pptPart)
        {
            if (pptPart.Presentation == null)
            {
                return false;
            }
            return (tStyle = pptPart.Presentation.DefaultTextStyle) != null;
        }
        return false;
    }
    internal static global::System.Boolean GetMasterTextStyles(ref global::DocumentFormat.OpenXml.Presentation.TextStyles tStyles)
    {
        global::DocumentFormat.OpenXml.Packaging.SlideMasterPart masterPart = null;
        // GetSlideMasterPart may report success yet leave the part null, so both the part and its
        // SlideMaster are checked before TextStyles is read.
        if (GetSlideMasterPart(ref masterPart))
        {
            if (masterPart == null)
            {
                return false;
            }
            if (masterPart.SlideMaster == null)
            {
                return false;
            }
            return (tStyles = masterPart.SlideMaster.TextStyles) != null;
        }
        return false;
    }
    internal static global::System.Boolean GetLevel1ParagraphProperties(ref global::DocumentFormat.OpenXml.Drawing.Level1ParagraphProperties l1paraProps, global::DocumentFormat.OpenXml.Presentation.PlaceholderValues placeHolderType)
    {
        global::DocumentFormat.OpenXml.Presentation.TextStyles tStyles = null;
        if (GetMasterTextStyles(ref tStyles))
        {
            if (tStyles == null)
            {
                return false;
            }
            // All three master styles must be present, even though only one is used; if any is
            // missing the method returns false for every placeholder type.
            if (tStyles.TitleStyle != null && tStyles.BodyStyle != null && tStyles.OtherStyle != null)
            {
                switch (placeHolderType)
                {
                    // Title, centered title and subtitle share the master title style; Body uses
                    // the body style; every other placeholder type, including Object, falls back
                    // to the other style.
                    case global::DocumentFormat.OpenXml.Presentation.PlaceholderValues.Title:
                    case global::DocumentFormat.OpenXml.Presentation.PlaceholderValues.CenteredTitle:
                    case global::DocumentFormat.OpenXml.Presentation.PlaceholderValues.SubTitle:
                        l1paraProps = tStyles.TitleStyle.Level1ParagraphProperties;
                        break;
                    case global::DocumentFormat.OpenXml.Presentation.PlaceholderValues.Body:
                        l1paraProps = tStyles.BodyStyle.Level1ParagraphProperties;
                        break;
                    default:
                        l1paraProps = tStyles.OtherStyle.Level1ParagraphProperties;
                        break;
                }
                return l1paraProps != null;
            }
        }
        return false;
    }
    internal static global::System.Boolean GetLevel1ParagraphProperties(ref global::DocumentFormat.OpenXml.Drawing.Level1ParagraphProperties l1paraProps)
    {
        global::DocumentFormat.OpenXml.Presentation.DefaultTextStyle tStyle = null;
        // Overload without a placeholder type: it reads level 1 from the presentation's default
        // text style rather than from the slide master.
        if (GetDefaultTextStyle(ref tStyle))
        {
            if (tStyle == null)
            {
                return false;
            }
            return (l1paraProps = tStyle.Level1ParagraphProperties) != null;
        }
        return false;
    }
    internal static unsafe global::System.Boolean ApplyTextStyleRunProperties(openxmlapi.XMLTextRun* xmlrun, global::DocumentFormat.OpenXml.Presentation.PlaceholderValues placeHolderType)
    {
        global::DocumentFormat.OpenXml.Drawing.Level1ParagraphProperties l1paraProps = null;
        // The placeholder type chooses which master style's level 1 supplies the run defaults.
        if (GetLevel1ParagraphProperties(ref l1paraProps, placeHolderType))
        {
            if (l1paraProps == null)
            {
                return false;
            }
            if (l1paraProps.GetFirstChild<global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties>() is global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties defrunProps)
            {
                ApplyRunProperties(defrunProps, xmlrun);
                return true;
            }
        }
        return false;
    }
    internal static unsafe void ApplyInheritedRunProperties(global::DocumentFormat.OpenXml.Drawing.Run run, openxmlapi.XMLTextRun* xmlrun, global::DocumentFormat.OpenXml.Presentation.PlaceholderValues placeHolderType)
    {
        if (run != null)
        {
            // para is null when the run's parent is not a Paragraph; the two paragraph-based
            // helpers then return false and only the master text style is applied.
            global::DocumentFormat.OpenXml.Drawing.Paragraph para = run.Parent as global::DocumentFormat.OpenXml.Drawing.Paragraph;
            // The order runs from the master text style, through the list style, to the
            // paragraph's own defaults, so each narrower source is applied after the broader ones.
            ApplyTextStyleRunProperties(xmlrun, placeHolderType);
            ApplyListStyleDefaultRunProperties(para, xmlrun);
            ApplyParagraphDefaultRunProperties(para, xmlrun);
        }
    }
    internal static unsafe global::System.Boolean SetRunFill(openxmlapi.XMLDrawingInterface* painter, global::DocumentFormat.OpenXml.Drawing.Run run)
    {
        if (run == null)
        {
            return false;
        }
        if (run.RunProperties is global::DocumentFormat.OpenXml.Drawing.RunProperties runProperties)
        {
            // The run's own fill is set with the text fill reference; a run without rPr gives
            // false and nothing is set.
            return SetRunPropertiesFill(painter, runProperties, openxmlapi.FillRef.eText);
        }
        return false;
    }
    internal static unsafe global::System.Boolean SetRunFillOrInherited(openxmlapi.XMLDrawingInterface* painter, global::DocumentFormat.OpenXml.Drawing.Run run)
    {
        if (run == null)
        {
            return false;
        }
        // The inherited fill is used both when the run has no rPr and when SetRunPropertiesFill
        // reports that it set nothing.
        if (run.RunProperties is global::DocumentFormat.OpenXml.Drawing.RunProperties runProperties && SetRunPropertiesFill(painter, runProperties, openxmlapi.FillRef.eText))
        {
            return true;
        }
        return SetInheritedRunFill(painter, run);
    }
    internal static unsafe global::System.Boolean SetRunOutline(openxmlapi.XMLDrawingInterface* painter, global::DocumentFormat.OpenXml.Drawing.Run run)
    {
        if (run == null)
        {
            return false;
        }
        // Only an explicit outline on the run's rPr is used; there is no inherited fallback here.
        if (run.RunProperties is global::DocumentFormat.OpenXml.Drawing.RunProperties runProperties && runProperties.Outline is global::DocumentFormat.OpenXml.Drawing.Outline outline)
        {
            return SetSlideLine(painter, outline, openxmlapi.FillRef.eTextOutline);
        }
        return false;
    }
    internal static unsafe global::System.Boolean DrawRunOutline(openxmlapi.XMLDrawingInterface* painter, global::DocumentFormat.OpenXml.Drawing.Run run)
    {
        if (run == null)
        {
            return false;
        }
        // Adds nothing beyond SetRunOutline, which already checks for a null run.
        return SetRunOutline(painter, run);
    }
    internal static unsafe void ApplyDefaultRunProperties(global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties placeHolderRunProps, openxmlapi.XMLTextRun* xmlrun)
    {
        if (placeHolderRunProps != null)
        {
            ApplyRunProperties(placeHolderRunProps, xmlrun);
        }
    }
    internal static unsafe global::System.Boolean SetDefaultRunFill(openxmlapi.XMLDrawingInterface* painter, global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties placeHolderRunProps)
    {
        if (placeHolderRunProps == null)
        {
            return false;
        }
        // Same as SetRunFill, but for default run properties taken from a placeholder or style.
        return SetRunPropertiesFill(painter, placeHolderRunProps, openxmlapi.FillRef.eText);
    }
    internal static unsafe global::System.Boolean SetDefaultRunOutline(openxmlapi.XMLDrawingInterface* painter, global::DocumentFormat.OpenXml.Drawing.DefaultRunProperties placeHolderRunProps)
    {
        if (placeHolderRunProps == null)
        {
            return false;
        }
        // Outline is set with the text-outline fill reference, as for a run's own rPr.
        if (placeHolderRunProps.Outline is global::DocumentFormat.OpenXml.Drawing.Outline outline)
        {
            return SetSlideLine(painter, outline, openxmlapi.FillRef.eTextOutline);
        }
        return false;
    }
    internal static unsafe void GetParagraphAlignment(global::DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues textalign, openxmlapi.ParaAlign* align)
    {
        // Writes exactly one ParaAlign value through align, which must point to writable memory.
        switch (textalign)
        {
            case global::DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues.Left:
                align[0] = openxmlapi.ParaAlign.eLeft;
                return;
            case global::DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues.Center:
                align[0] = openxmlapi.ParaAlign.eCenter;
                return;
            case global::DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues.Right:
                align[0] = openxmlapi.ParaAlign.eRight;
                return;
            case global::DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues.Justified:
                align[0] = openxmlapi.ParaAlign.eJustify;
                return;
            default:
                // JustifiedLow is treated as full justification; any other value not listed above,
                // such as the distributed kinds, becomes left alignment.
                align[0] = global::DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues.JustifiedLow == textalign ? openxmlapi.ParaAlign.eJustify : openxmlapi.ParaAlign.eLeft;
                return;
        }
    }
    internal static unsafe void SetSlideTabSize(global::System.Int32 tabSize, global::System.Double* paratabSize)
    {
        // tabSize arrives in EMUs and is stored in points through the pointer; the indent and
        // margin setters below follow the same conversion.
        paratabSize[0] = EmuToPoint(tabSize);
    }
    internal static unsafe void SetSlideIndent(global::System.Int32 indent, global::System.Double* paraindent)
    {
        paraindent[0] = EmuToPoint(indent);
    }
    internal static unsafe void SetSlideLeftMargin(global::System.Int32 lMargin, global::System.Double* paramargLeft)
    {
        paramargLeft[0] = EmuToPoint(lMargin);
    }
    internal static unsafe void SetSlideRightMargin(global::System.Int32 rMargin, global::System.Double* paramargRight)
    {
        paramargRight[0] = EmuToPoint(rMargin);
    }
    internal static global::System.Double ScaleByPercent(global::System.Double baseValue, global::System.Double percent)
    {
        // percent is a plain factor, not a 0–100 value: 12 scaled by 0.5 gives 6, while passing 50
        // would give 600.
        return baseValue * percent;
    }
    internal static unsafe global::System.Boolean GetSpacingFromPercent(global::DocumentFormat.OpenXml.Drawing.SpacingPercent sPercent, global::System.Double* spacing, global::DocumentFormat.OpenXml.Presentation.PlaceholderValues placeHolderType)
    {
        if (sPercent == null)
        {
            return false;
        }
        // Percent spacing is relative to the default font size of the given placeholder's text
        // style, not to the run's actual size.
        global::System.Double fontSize = GetTextStyleFontSize(placeHolderType);
        // DrawingML percentages are stored in thousandths of a percent, so dividing by 100000
        // gives a factor. For example, Val 150000 with an 18-point font gives 1.5 × 18 = 27
        // points.
        spacing[0] = (sPercent.Val.Value / 100000.0) * fontSize;
        return true;
    }
    internal static unsafe global::System.Boolean GetSpacingFromPoints(global::DocumentFormat.OpenXml.Drawing.SpacingPoints sPoints, global::System.Double* spacing)
    {
        if (sPoints == null)
        {
            return false;
        }
        // Point spacing is stored in hundredths of a point, so Val 1200 gives 12.0.
        spacing[0] = sPoints.Val.Value / 100.0;
        return true;
    }
    internal static unsafe global::System.Boolean ApplyTextStyleParagraphProperties(openxmlapi.XMLTextParagraph* xmlpara, global::DocumentFormat.OpenXml.Presentation.PlaceholderValues placeHolderType)
    {
        global::DocumentFormat.OpenXml.Drawing.Level1ParagraphProperties l1ParaProps = null;
        if (GetLevel1ParagraphProperties(ref l1ParaProps, placeHolderType))
        {
            if (l1ParaProps == null)
            {
                return false;
            }
            // The placeholder type is passed on so that percent-based spacing inside the
            // properties can be sized against the matching text style.
            return ApplyParagraphProperties(l1ParaProps, xmlpara, placeHolderType);
        }
        return false;
    }
    internal static unsafe global::System.Boolean ApplyTextStyleParagraphProperties(openxmlapi.XMLTextParagraph* xmlpara)
    {
        global::DocumentFormat.OpenXml.Presentation.DefaultTextStyle tStyle = null;
        // Object is passed as the placeholder type because no placeholder is known for text drawn
        // only from the presentation defaults.
        if (GetDefaultTextStyle(ref tStyle) && tStyle != null && tStyle.Level1ParagraphProperties is global::DocumentFormat.OpenXml.Drawing.Level1ParagraphProperties l1ParaProps)
        {
            return ApplyParagraphProperties(l1ParaProps, xmlpara, global::DocumentFormat.OpenXml.Presentation.PlaceholderValues.Object);
        }
        return false;
    }
    internal static unsafe global::System.Boolean ApplyListStyleParagraphProperties(global::DocumentFormat.OpenXml.Drawing.Paragraph para, openxmlapi.XMLTextParagraph* xmlpara)
    {
        if (para == null)
        {
            return false;
        }
        global::DocumentFormat.OpenXml.Drawing.ListStyle lstStyle;
        if ((lstStyle = para.PreviousSibling<global::DocumentFormat.OpenXml.Drawing.ListStyle>()) == null)
        {
            if ((lstStyle = para.NextSibling<global::DocumentFormat.OpenXml.Drawing.ListStyle>()) == null)
            {
                return false;
            }
        }
        // Only the list style's default paragraph properties are used; its numbered levels are not
        // read here.
        global::DocumentFormat.OpenXml.Drawing.DefaultParagraphProperties paramProperties = lstStyle.DefaultParagraphProperties;
        if (paramProperties == null)
        {
            return false;
        }
        return ApplyParagraphProperties(paramProperties, xmlpara, global::DocumentFormat.OpenXml.Presentation.PlaceholderValues.Object);
    }
    internal static unsafe global::System.Boolean ApplyInheritedParagraphProperties(global::DocumentFormat.OpenXml.Drawing.Paragraph para, openxmlapi.XMLTextParagraph* xmlpara, global::DocumentFormat.OpenXml.Presentation.PlaceholderValues placeHolderType)
    {
        global::System.Boolean result;
        global::DocumentFormat.OpenXml.Drawing.Level1ParagraphProperties l1paraProps = null;
        if (para == null)
        {
            return false;
        }
        // The master level-1 properties for the placeholder are applied before the list style, so
        // any value the list style sets is written afterwards.
        if (GetLevel1ParagraphProperties(ref l1paraProps, placeHolderType))
        {
            if (l1paraProps == null)
            {
                result = false;
            }
            else
            {
                result = ApplyParagraphProperties(l1paraProps, xmlpara, placeHolderType);
            }
        }
        else
        {
            result = false;
        }
        // The non-short-circuit | makes the list style apply even when the master step succeeded;
        // the result is true if either source was applied.
        return ApplyListStyleParagraphProperties(para, xmlpara) | result;
    }
    internal static unsafe global::System.Boolean ApplyInheritedParagraphProperties(global::DocumentFormat.OpenXml.Drawing.Paragraph para, openxmlapi.XMLTextParagraph* xmlpara)
    {
        if (para == null)
        {
            return false;
        }
        // The presentation default style is applied first, then the list style, and both results
        // are combined with | as in the other overload.
        global::System.Boolean result = ApplyTextStyleParagraphProperties(xmlpara);
        return ApplyListStyleParagraphProperties(para, xmlpara) | result;
    }
    internal static unsafe global::System.Boolean DrawGroupShapeProperties(openxmlapi.XMLDrawingInterface* painter, global::DocumentFormat.OpenXml.Presentation.GroupShapeProperties grpProps, openxmlapi.XMLShapeAttrib* grpattrib)
    {
        if (grpProps == null)
        {
            return false;
        }
        // The group fill is set before the transform check, so it stays set on the painter even
        // when the method then returns false.
        SetGroupFill(painter, grpProps, openxmlapi.FillRef.grpShape);
        if (grpProps.TransformGroup == null)
        {
            return false;
        }
        // The group's transform is written into grpattrib for use while drawing the children.
        GetGroupTransformAttrib(grpProps.TransformGroup, grpattrib);
        return true;
    }
    internal static unsafe global::System.Int32 DrawShapeContainer(openxmlapi.XMLDrawingInterface* painter, global::DocumentFormat.OpenXml.OpenXmlElement shapeContainer, global::System.Boolean isMaster)
    {
        System.Int32 result = 0;
        if (shapeContainer == null)
        {
            return 8;
        }
        // Each child's result code is ORed into the total, so a nonzero bit from any child
        // survives. For example, children returning 1 and 2 give 3, and an empty container gives
        // 0.
        foreach (global::DocumentFormat.OpenXml.OpenXmlElement elem in shapeContainer.Elements())
        {
            result |= DrawShapeTreeElement(painter, elem, isMaster);
        }
        return result;
    }
    internal static unsafe global::System.Int32 DrawShapeTree(openxmlapi.XMLDrawingInterface* painter, global::DocumentFormat.OpenXml.Presentation.ShapeTree sTree, global::System.Boolean isMaster)
    {
        if (sTree == null)
        {
            return 7;
        }
        // The shape tree is walked as an ordinary container, and isMaster is passed down to every
        // child.
        return DrawShapeContainer(painter, sTree, isMaster);
    }
    internal static unsafe global::System.Boolean DrawBackgroundProperties(openxmlapi.XMLDrawingInterface* painter, global::DocumentFormat.OpenXml.Presentation.BackgroundProperties bGroundProps)
    {
        if (bGroundProps == null)
        {
            return false;
        }
        // Background properties use the background fill reference; null properties set nothing.
        return SetBackgroundFill(painter, bGroundProps, openxmlapi.FillRef.eBackground);
    }
    internal static unsafe void* DeletePresetInterpreter(PresetInterpreter* t, System.UInt32 A_0)
    {
        // The object is always destroyed; bit 1 of A_0 decides whether its memory is also freed.
        // The same address is returned in both cases.
        DestroyPresetInterpreter(t);
        if ((A_0 & 1u) != 0u)
        {
            delete(t);
        }
        return t;
    }
    internal static unsafe void DestroyString(std.basic_string_wchar* t)
    {
        // The string is released through FreeString with true and 0 as its extra arguments.
        FreeString(t, true, 0ul);
    }
    internal static unsafe void DestroyVector(std.vector_uchar* t)
    {
        FreeVector(t);
    }
    internal static unsafe void DestroyVector(std.vector_XMLPoint* t)
    {
        FreeVector(t);
    }
    internal static unsafe std.vector_iterator_XMLPoint* Begin(std.vector_XMLPoint* t, std.vector_iterator_XMLPoint* x)
    {
        *(ulong*)x = *(ulong*)t;
        return x;
    }
    internal static unsafe openxmlapi.XMLPoint* ElementAt(std.vector_XMLPoint* t, System.UInt64 _Pos)
    {
        // XMLPoint elements are 16 bytes apart: _Pos 3 lies 48 bytes past the data start. No
        // bounds check is made.
        return (openxmlapi.XMLPoint*)(*(byte**)t + _Pos * 16ul);
    }
    internal static unsafe void DestroyVector(std.vector_XMLPath* t)
    {
        // Path vectors go through FreePaths rather than FreeVector, so each path's own contents
        // can be released as well.
        FreePaths(t);
    }
    internal static unsafe openxmlapi.XMLPath* ElementAt(std.vector_XMLPath* t, System.UInt64 _Pos)
    {
        // XMLPath elements use a 72-byte stride: _Pos 2 lies 144 bytes past the data start.
        return (openxmlapi.XMLPath*)(*(byte**)t + _Pos * 72ul);
    }
    internal static unsafe void DestroyString(std.ib* t)
    {
        // The holder is reinterpreted as a narrow string and released like one.
        FreeString((std.basic_string_char*)t, true, 0ul);
    }
    internal static unsafe void DeleteOwnedPointer(std.ic* t)
    {
        // Frees the object whose address is stored in the holder's first word; the holder itself
        // is neither freed nor cleared.
        delete(*(void**)t);
    }
    internal static unsafe void DeleteOwnedPointer(std.ie* t)
    {
        delete(*(void**)t);
    }
    internal static unsafe std.dp* bxi(std.dp* t)
    {
        // Returns its argument unchanged; nothing is read or written.
        return t;
    }
    internal static unsafe std.dr* cke(std.dq* t, std.dr* x)
    {
        // Returns x unchanged; t is ignored.
        return x;
    }
    internal static unsafe std.dr* ckf(std.dr* t, std.dr* x)
    {
        return x;
    }
    internal static unsafe void OrphanRange(std.vector_uchar* t, System.Byte* A_0, System.Byte* A_1)
    {
    }
    internal static unsafe std.dv* ckl(std.dv* t)
    {
        return t;
    }
    internal static unsafe std.ef* ckn(std.dw* t, std.ef* x)
    {
        return x;
    }
    internal static unsafe std.hs* Begin(std.vector_XMLPoint* t, std.hs* x)
    {
        *(ulong*)x = *(ulong*)t;
        return x;
    }
    internal static unsafe void DestroyRange(std.vector_XMLPoint* t, openxmlapi.XMLPoint* _First, openxmlapi.XMLPoint* _Last)
    {
    }
    internal static unsafe void OrphanRange(std.vector_XMLPoint* t, openxmlapi.XMLPoint* A_0, openxmlapi.XMLPoint* A_1)
    {
    }
    internal static unsafe std.eb* cku(std.eb* t)
    {
        return t;
    }
    internal static unsafe std.ej* ckw(std.ec* t, std.ej* x)
    {
        return x;
    }
    internal static unsafe std.ej* ckx(std.ej* t, std.ej* x)
    {
        return x;
    }
    internal static unsafe std.vector_iterator_XMLPoint* ConstructIterator(std.vector_iterator_XMLPoint* t, openxmlapi.XMLPoint* _Parg, std._Container_base0* _Pvector)
    {
        *(openxmlapi.XMLPoint**)t = _Parg;
        return t;
    }
    internal static unsafe openxmlapi.XMLPoint* Unwrap(std.vector_iterator_XMLPoint* t)
    {
        // Gives back the raw element pointer held by the iterator.
        return *(openxmlapi.XMLPoint**)t;
    }
    internal static unsafe std.map_iterator_string_double* End(std.tree_string_double* t, std.map_iterator_string_double* x)
    {
        *(ulong*)x = *(ulong*)t;
        return x;
    }
    internal static unsafe std.map_iterator_string_double* Find(std.tree_string_double* t, std.map_iterator_string_double* x, std.basic_string_char* _Keyval)
    {
        *(void**)x = FindMapNode(t, _Keyval);
        return x;
    }
    internal static unsafe global::System.Boolean IsKeyLess(std.ig* t, std.basic_string_char* _Left, std.basic_string_char* _Right)
    {
        // The comparer instance t plays no part; ordering comes entirely from IsStringLess.
        return IsStringLess(_Left, _Right);
    }
    internal static unsafe std.ig* clh(std.ic* t, std.ig* x)
    {
        return x;
    }
    internal static unsafe std.ih* cli(std.ih* t)
    {
        return t;
    }
    internal static unsafe void DeleteOwnedPointer(std.ik* t)
    {
        delete(*(void**)t);
    }
    internal static unsafe std.il* cll(std.il* t)
    {
        return t;
    }
    internal static unsafe void OrphanRange(std.vector_XMLGradientStop* t, openxmlapi.XMLGradientStop* A_0, openxmlapi.XMLGradientStop* A_1)
    {
    }
    internal static unsafe std.ip* clq(std.io* t, std.ip* x)
    {
        return x;
    }
    internal static unsafe std.pair_string_double* Dereference(std.map_iterator_string_double* t)
    {
        // The key/value pair lies 32 bytes into a tree node, past the node's link fields.
        return (std.pair_string_double*)(*(byte**)t + 32);
    }
    internal static unsafe global::System.Boolean IteratorEquals(std.hu* t, std.hu* _Right)
    {
        // Two iterators are equal when they hold the same node address.
        return *(ulong*)t == *(ulong*)_Right;
    }
    internal static unsafe std.tree_node_string_double* Unwrap(std.iu* t)
    {
        // Yields the tree node pointer stored in the iterator's first word.
        return *(std.tree_node_string_double**)t;
    }
    internal static unsafe std.dr* cly(std.dr* t)
    {
        return t;
    }
    internal static unsafe std.dr* cly(std.dr* t, std.dp* _Right)
    {
        return t;
    }
    internal static unsafe void Deallocate(std.dr* t, char* _Ptr, System.UInt64 _Count)
    {
        // _Count is ignored; the block is released by address alone.
        delete(_Ptr);
    }
    internal static unsafe std.dp* cma(std.dp* t, std.dp* _Al)
    {
        return t;
    }
    internal static unsafe System.UInt64 MaxSize(std.vector_uchar* t)
    {
        // The byte vector's size limit is the full 64-bit range.
        return 18446744073709551615ul;
    }
    internal static unsafe void DestroyRange(std.vector_uchar* t, System.Byte* _First, System.Byte* _Last)
    {
    }
    internal static unsafe std.ef* cmj(std.ef* t)
    {
        return t;
    }
    internal static unsafe void Deallocate(std.ef* t, System.Byte* _Ptr, System.UInt64 _Count)
    {
        delete(_Ptr);
    }
    internal static unsafe System.UInt64 MaxSize(std.vector_XMLPoint* t)
    {
        // This limit is 2^64 − 1 divided by 16, the largest element count whose byte size of
        // _Count × 16 still fits in 64 bits.
        return 1152921504606846975ul;
    }
    internal static unsafe std.ej* cmr(std.ej* t)
    {
        return t;
    }
    internal static unsafe std.ej* cmr(std.ej* t, std.eb* _Right)
    {
        return t;
    }
    internal static unsafe openxmlapi.XMLPoint* Allocate(std.ej* t, System.UInt64 _Count)
    {
        void* result = null;
        // A count of 0 allocates nothing and returns null.
        if (_Count != 0ul)
        {
            // Counts above the limit are rejected before the multiplication, so _Count × 16 cannot
            // wrap; a failed allocation takes the same ThrowBadAlloc path.
            if (1152921504606846975ul < _Count || (result = @new(_Count * 16ul)) == null)
            {
                ThrowBadAlloc();
                return null;
            }
        }
        return (openxmlapi.XMLPoint*)result;
    }
    internal static unsafe void Deallocate(std.ej* t, openxmlapi.XMLPoint* _Ptr, System.UInt64 _Count)
    {
        // The element count is not used when the memory is released.
        delete(_Ptr);
    }
    internal static unsafe std.eb* cmu(std.eb* t, std.eb* _Al)
    {
        return t;
    }
}
