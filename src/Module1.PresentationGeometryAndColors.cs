using System;
using System.Linq;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using D = DocumentFormat.OpenXml;
using V = DocumentFormat.OpenXml.Vml;
using Ovml = DocumentFormat.OpenXml.Vml.Office;
using Dgm = DocumentFormat.OpenXml.Drawing.Diagrams;
using openxmlapi;
using std;

internal unsafe partial class Module1
{
    #region IMPLEMENTATION

    /// <summary>
    /// Get default format of shape
    /// </summary>
    /// <param name="formatScheme">Format of shape</param>
    /// <returns>Result code</returns>
    internal static bool GetSlideFormatScheme(ref A.FormatScheme formatScheme)
    {
        // Any missing level returns false. When the format scheme is absent, formatScheme is set
        // to null and false is returned.
        A.Theme theme = XMLPptRef.GetTheme();
        if (theme == null)
        {
            return false;
        }

        A.ThemeElements themeElements = theme.ThemeElements;
        if (themeElements == null)
        {
            return false;
        }

        formatScheme = themeElements.FormatScheme;
        return formatScheme != null;
    }

    /// <summary>
    /// Get child element by order
    /// </summary>
    /// <param name="index">1-based index</param>
    /// <param name="element">Parent element</param>
    /// <param name="childElement">Child element</param>
    /// <returns>Result code</returns>
    internal static bool GetSlideChildElement(int index, D.OpenXmlCompositeElement element, ref D.OpenXmlElement childElement)
    {
        // The index is 1-based. An index past the count returns false and leaves childElement
        // unchanged.
        if (element == null || index > element.ChildElements.Count)
        {
            return false;
        }

        childElement = element.ChildElements.GetItem(index - 1);
        return childElement != null;
    }

    /// <summary>
    /// Get size of current slide
    /// </summary>
    /// <param name="width">Width of slide</param>
    /// <param name="height">Height of slide</param>
    internal static void GetSlideSizeInInches(DocumentFormat.OpenXml.Packaging.PresentationPart part, double* width, double* height)
    {
        if (part == null)
        {
            // Unlike the other lookups, a null part throws instead of returning a code.
            throw new ArgumentNullException();
        }
        *width = part.Presentation.SlideSize.Cx;
        *width = EmuToInch(*width);
        *height = part.Presentation.SlideSize.Cy;
        *height = EmuToInch(*height);
    }

    #region PATH DRAW

    /// <summary>
    /// Scan whole path
    /// </summary>
    /// <param name="path">Path of shape</param>
    /// <returns>Result code</returns>
    internal static unsafe int GetSlideDrawMode(DrawMode* mode, A.Path path)
    {
        // *mode is both input and output and must start as Default. A path with one kind of
        // segment gets that kind's mode. A second kind, or a non-Default start, gives Move. For
        // example, lnTo plus arcTo goes Line, then Move. moveTo is not counted, and a path with no
        // other segments keeps *mode unchanged.
        if (path == null)
        {
            return 16;
        }

        A.LineTo lineTo = path.GetFirstChild<A.LineTo>();
        if (lineTo != null)
        {
            *mode = (*mode != DrawMode.Default) ? DrawMode.Move : DrawMode.Line;
        }

        A.CubicBezierCurveTo cBezierCurveTo = path.GetFirstChild<A.CubicBezierCurveTo>();
        if (cBezierCurveTo != null)
        {
            *mode = (*mode != DrawMode.Default) ? DrawMode.Move : DrawMode.CubezierBezier;
        }

        A.QuadraticBezierCurveTo quadTo = path.GetFirstChild<A.QuadraticBezierCurveTo>();
        if (quadTo != null)
        {
            *mode = (*mode != DrawMode.Default) ? DrawMode.Move : DrawMode.QuadraticBezier;
        }

        A.ArcTo arcTo = path.GetFirstChild<A.ArcTo>();
        if (arcTo != null)
        {
            *mode = (*mode != DrawMode.Default) ? DrawMode.Move : DrawMode.Arc;
        }

        return 0;
    }

    /// <summary>
    /// Set last point to current point
    /// </summary>
    /// <param name="lastPoint">The previous point of path</param>
    /// <param name="drawPoint">The moved point of path</param>
    /// <returns>Result code</returns>
    internal static int SetSlideLastPoint(A.Point lastPoint, A.Point drawPoint)
    {
        // Both points must exist; otherwise 19 is returned and lastPoint is unchanged.
        if (lastPoint != null && drawPoint != null)
        {
            lastPoint.X = drawPoint.X;
            lastPoint.Y = drawPoint.Y;
            return 0;
        }

        return 19;
    }

    /// <summary>
    /// Handle for the element unknown
    /// </summary>
    /// <param name="point">A point of path</param>
    /// <param name="lastPoint">The previous point of path</param>
    /// <returns>Result code</returns>
    internal static int AdvanceSlideLastPoint(A.Point point, A.Point lastPoint)
    {
        if (point != null && lastPoint != null)
        {
            return SetSlideLastPoint(lastPoint, point);
        }

        return 19;
    }

    /// <summary>
    /// Last point
    /// </summary>
    /// <param name="moveTo">Method of move</param>
    /// <param name="drawPoints">The drawn point of path</param>
    /// <param name="offset">Offset of shape</param>
    /// <param name="lastPoint">The initial point of path</param>
    internal static unsafe int AddSlideMoveTo(A.MoveTo moveTo, XMLPathPoints* drawPoints, A.Offset offset, A.Point lastPoint, DrawMode mode)
    {
        if (moveTo == null)
        {
            return 18;
        }

        if (lastPoint == null)
        {
            return 19;
        }

        if (offset == null)
        {
            return 11;
        }

        A.Point drawPoint = moveTo.GetFirstChild<A.Point>();
        if (drawPoint == null)
        {
            return 19;
        }

        // In Line mode the point joins the polyline. Other modes only move lastPoint, which the
        // next segment uses as its start.
        int status = (mode == DrawMode.Line) ? AddPolylineStart(drawPoint, drawPoints, offset, lastPoint) : SetSlideLastPoint(lastPoint, drawPoint);
        return status;
    }

    /// <summary>
    /// Draw line if it's found
    /// </summary>
    /// <param name="lineTo">Method of line</param>
    /// <param name="drawPoints">The drawn point of path</param>
    /// <param name="offset">Offset of shape</param>
    /// <param name="lastPoint">The initial point of path</param>
    /// <returns>Result code</returns>
    internal static unsafe int AddSlideLineTo(A.LineTo lineTo, XMLPathPoints* drawPoints, A.Offset offset, A.Point lastPoint, DrawMode mode)
    {
        if (lineTo == null)
        {
            return 18;
        }

        if (lastPoint == null)
        {
            return 19;
        }

        if (offset == null)
        {
            return 11;
        }

        int status;
        // The point may be null; the callees then return 19.
        A.Point point = lineTo.GetFirstChild<A.Point>();
        switch (mode)
        {
            case DrawMode.Line:
                status = AddPolylinePoint(point, drawPoints, offset, lastPoint);
                break;

            case DrawMode.Move:
                status = AddLineAsCubic(point, drawPoints, offset, lastPoint);
                break;

            // A path whose mode came from GetSlideDrawMode and holds a lnTo is always Line or
            // Move, so this case is only reached with another mode source.
            default:
                return 17;
        }

        return status;
    }

    /// <summary>
    /// Draw quadratic Bezier curve if it's found
    /// </summary>
    /// <param name="quadTo">Method of line</param>
    /// <param name="drawPoints">The drawn point of path</param>
    /// <param name="offset">Offset of shape</param>
    /// <param name="lastPoint">The initial point of path</param>
    /// <returns>Result code</returns>
    internal static unsafe int AddSlideQuadraticBezierTo(A.QuadraticBezierCurveTo quadTo, XMLPathPoints* drawPoints, A.Offset offset, A.Point lastPoint, DrawMode mode)
    {
        if (quadTo == null)
        {
            return 18;
        }

        if (lastPoint == null)
        {
            return 19;
        }

        if (offset == null)
        {
            return 11;
        }

        A.Point firstPoint = quadTo.GetFirstChild<A.Point>();
        if (firstPoint == null)
        {
            return 19;
        }

        // The end point is the next a:pt sibling after the control point.
        A.Point secondPoint = firstPoint.NextSibling<A.Point>();
        if (secondPoint == null)
        {
            return 19;
        }

        int status;
        switch (mode)
        {
            case DrawMode.QuadraticBezier:
                status = AddQuadraticPoints(firstPoint, secondPoint, drawPoints, offset, lastPoint);
                break;

            case DrawMode.Move:
                status = AddQuadraticAsCubic(firstPoint, secondPoint, drawPoints, offset, lastPoint);
                break;

            default:
                return 17;
        }

        return status;
    }

    /// <summary>
    /// Draw cubic Bezier curve if it's found
    /// </summary>
    /// <param name="curveTo">Method of line</param>
    /// <param name="drawPoints">The drawn point of path</param>
    /// <param name="offset">Offset of shape</param>
    /// <param name="lastPoint">The initial point of path</param>
    /// <returns>Result code</returns>
    internal static unsafe int AddSlideCubicBezierTo(A.CubicBezierCurveTo curveTo, XMLPathPoints* drawPoints, A.Offset offset, A.Point lastPoint, DrawMode mode)
    {
        if (curveTo == null)
        {
            return 18;
        }

        if (lastPoint == null)
        {
            return 19;
        }

        if (offset == null)
        {
            return 11;
        }

        // The three points are appended unchanged in both modes, because a cubic needs no
        // conversion.
        switch (mode)
        {
            case DrawMode.Move:
            case DrawMode.CubezierBezier:
                A.Point firstPoint = curveTo.GetFirstChild<A.Point>();
                if (firstPoint == null)
                {
                    return 19;
                }

                A.Point secondPoint = firstPoint.NextSibling<A.Point>();
                if (secondPoint == null)
                {
                    return 19;
                }

                A.Point thirdPoint = secondPoint.NextSibling<A.Point>();
                if (thirdPoint == null)
                {
                    return 19;
                }

                return AddCubicPoints(firstPoint, secondPoint, thirdPoint, drawPoints, offset, lastPoint);

            default:
                return 17;
        }
    }

    #endregion

    #region COLORS
    /// <summary>
    /// Get color from red property
    /// </summary>
    /// <param name="rgbColors">Red, green, blue, alpha</param>
    /// <param name="redObj">Average value of RGB color part</param>
    internal static unsafe void ApplyRed(XMLRGBAColor* rgbColors, A.Red redObj)
    {
        // Val is in thousandths of a percent, and 100000 gives 255. For example, 50000 gives
        // 127.5, truncated to 127. The result is clamped to 0..255 and stored in the sbyte as the
        // byte's bits.
        int intermediate = (int)((float)((int)redObj.Val / 100000.0) * 255.0);
        intermediate = intermediate > 0 ? (intermediate < 255 ? intermediate : 255) : 0;
        rgbColors->R = (sbyte)intermediate;
    }

    /// <summary>
    /// Get color from red modulate property
    /// </summary>
    /// <param name="rgbColors">Red, green, blue, alpha</param>
    /// <param name="redMod">Average value of RGB color part</param>
    internal static unsafe void ApplySlideRedModulation(XMLRGBAColor* rgbColors, A.RedModulation redMod)
    {
        // The channel is scaled by Val/100000. For example, R=200 with 50000 gives 100; with
        // 150000 it gives 300, clamped to 255.
        int intermediate = (int)((byte)rgbColors->R * (double)((int)redMod.Val / 100000f));
        intermediate = intermediate > 0 ? (intermediate < 255 ? intermediate : 255) : 0;
        rgbColors->R = (sbyte)intermediate;
    }

    /// <summary>
    /// Get color from red offset property
    /// </summary>
    /// <param name="rgbColors">Red, green, blue, alpha</param>
    /// <param name="redOffset">Average value of RGB color part</param>
    internal static unsafe void ApplySlideRedOffset(XMLRGBAColor* rgbColors, A.RedOffset redOffset)
    {
        // The offset is added as a fraction of 255. For example, R=100 with 20000 gives 100 + 51 =
        // 151; a negative result floors at 0.
        int intermediate = (int)((int)redOffset.Val / 100000f * 255.0 + (byte)rgbColors->R);
        intermediate = intermediate > 0 ? (intermediate < 255 ? intermediate : 255) : 0;
        rgbColors->R = (sbyte)intermediate;
    }

    /// <summary>
    /// Get color freom inverse property
    /// </summary>
    /// <param name="rgbColors">Red, green, blue, alpha</param>
    internal static unsafe void ApplySlideRedInverse(XMLRGBAColor* rgbColors)
    {
        // The three nested subtractions come to 255 - R. For example, R=55 gives 200; every step
        // stays within 0..255.
        rgbColors->R = (sbyte)(byte.MaxValue - (byte)(byte.MaxValue - (byte)(byte.MaxValue - (byte)rgbColors->R)));
    }

    #endregion

    /// <summary>
    /// Draw path, root of path, professional drawing
    /// </summary>
    /// <param name="drawPoints">Path</param>
    internal static unsafe void FreePath(XMLPath* drawPoints)
    {
        // The vector at the start of the XMLPath is freed.
        FreeVector((XMLPathPoints*)drawPoints);
    }

    /// <summary>
    /// Draw path
    /// </summary>
    internal static unsafe int DrawSlideCustomGeometry(XMLDrawingInterface* painter,
        A.CustomGeometry cGeo, A.Transform2D trans2D)
    {
        int hr = 0;
        if (cGeo == null)
        {
            return 14;
        }

        if (trans2D == null)
        {
            return 10;
        }

        A.PathList pathList = cGeo.PathList;
        if (pathList == null)
        {
            return 15;
        }

        // One lastPoint is shared by all paths of the geometry, so each path starts where the
        // previous one ended. It holds (-1,-1) until a point is set.
        A.Point lastPoint = new A.Point();
        lastPoint.X = "-1";
        lastPoint.Y = "-1";
        // Descendants also finds nested paths. Every path is drawn even after a failure, and the
        // codes are OR-ed.
        foreach (A.Path path in pathList.Descendants<A.Path>())
        {
            hr |= DrawCustomPath(painter, path, trans2D, lastPoint);
        }

        return hr;
    }

    /// <summary>
    /// Load adjust values of shape
    /// </summary>
    /// <param name="adjList">Adjust value list of shape</param>
    /// <param name="adjValues">Loaded adjust values</param>
    internal static unsafe void LoadSlideAdjustValues(A.AdjustValueList adjList, XMLHashMap* adjValues)
    {
        // A missing list leaves the map untouched.
        if (adjList != null)
        {
            foreach (A.ShapeGuide adjValue in adjList.Elements<A.ShapeGuide>())
            {
                LoadAdjustValue(adjValue, adjValues);
            }
        }
    }

    /// <summary>
    /// Is an enum of inseparable object
    /// </summary>
    /// <param name="preset">Prset of enum</param>
    /// <returns>Is an enum of inseparable object</returns>
    internal static bool IsSlideCompoundPreset(string preset)
    {
        // The paths of these presets are joined into one shape. The match is case-sensitive.
        return preset == "frame" || preset == "donut" || preset == "noSmoking";
    }

    /// <summary>
    /// Generate RGBA color from present color
    /// </summary>
    /// <param name="rgbColors">Result color</param>
    /// <param name="presetColor">Present color</param>
    /// <returns>Convert successfully or not</returns>
    internal static unsafe bool GetSlidePresetColor(XMLRGBAColor* rgbColors, A.PresetColor presetColor)
    {
        if (presetColor == null)
        {
            return false;
        }
        
        A.PresetColorValues cValues = presetColor.Val.Value; 
        // Transforms are applied only once the base color has been resolved.
        if (GetPresetColorValue(rgbColors, cValues))
        {
            ApplyColorAndAlphaTransforms(presetColor, rgbColors);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Is current color scheme basically complete
    /// </summary>
    /// <param name="cScheme">Current color scheme of shape</param>
    /// <returns>Color scheme is basically complete or not</returns>
    internal static bool IsSlideColorSchemeComplete(A.ColorScheme cScheme)
    {
        // All twelve slots must be present; the caller must pass a non-null scheme.
        return cScheme.Dark1Color != null && cScheme.Dark2Color != null && cScheme.Light1Color != null &&
            cScheme.Light2Color != null && cScheme.Accent1Color != null && cScheme.Accent2Color != null &&
            cScheme.Accent3Color != null && cScheme.Accent4Color != null && cScheme.Accent5Color != null &&
            cScheme.Accent6Color != null && cScheme.Hyperlink != null && cScheme.FollowedHyperlinkColor != null;
    }

    /// <summary>
    /// Get slide master part of present slide
    /// </summary>
    /// <param name="slideMasterPart">Slide master part</param>
    /// <returns>Result of execute</returns>
    internal static bool GetSlideMasterPart(ref SlideMasterPart slideMasterPart)
    {
        P.SlideMasterId slideMasterId;
        PresentationPart presentationPart = XMLPptRef.GetPresentationPart();
        if (presentationPart == null)
        {
            return false;
        }

        P.Presentation p = presentationPart.Presentation;
        if (p == null)
        {
            return false;
        }

        // Only the first slide master's color map is used.
        slideMasterId = p.SlideMasterIdList.GetFirstChild<P.SlideMasterId>();
        if (slideMasterId == null)
        {
            return false;
        }

        // The relationship must resolve to a SlideMasterPart; any other part type gives false.
        return (slideMasterPart = presentationPart.GetPartById(slideMasterId.RelationshipId) as SlideMasterPart) != null;
    }

    /// <summary>
    /// Get current color scheme mapped by value
    /// </summary>
    /// <param name="sColorValue">Color scheme of shape</param>
    /// <param name="newColorValue">Result type of scheme color value</param>
    /// <returns>Result of execute</returns>
    internal static bool GetSlideMappedColorSchemeIndex(A.SchemeColorValues sColorValue, ref A.ColorSchemeIndexValues newColorValue)
    {
        D.EnumValue<A.ColorSchemeIndexValues> colorSchemeIndex;
        P.ColorMap colorMap;
        SlideMasterPart slideMasterPart = null;
        GetSlideMasterPart(ref slideMasterPart);
        if (slideMasterPart == null)
        {
            return false;
        }

        P.SlideMaster slideMaster = slideMasterPart.SlideMaster;
        if (slideMaster == null)
        {
            return false;
        }

        colorMap = slideMaster.ColorMap;
        if (colorMap == null)
        {
            return false;
        }

        // bg, tx, accent and hyperlink values go through the master's color map; dk and lt slots
        // map to themselves; phClr has no mapping.
        switch (sColorValue)
        {
            case A.SchemeColorValues.Background1:
                colorSchemeIndex = colorMap.Background1;
                break;

            case A.SchemeColorValues.Text1:
                colorSchemeIndex = colorMap.Text1;
                break;

            case A.SchemeColorValues.Background2:
                colorSchemeIndex = colorMap.Background2;
                break;

            case A.SchemeColorValues.Text2:
                colorSchemeIndex = colorMap.Text2;
                break;

            case A.SchemeColorValues.Accent1:
                colorSchemeIndex = colorMap.Accent1;
                break;

            case A.SchemeColorValues.Accent2:
                colorSchemeIndex = colorMap.Accent2;
                break;

            case A.SchemeColorValues.Accent3:
                colorSchemeIndex = colorMap.Accent3;
                break;

            case A.SchemeColorValues.Accent4:
                colorSchemeIndex = colorMap.Accent4;
                break;

            case A.SchemeColorValues.Accent5:
                colorSchemeIndex = colorMap.Accent5;
                break;

            case A.SchemeColorValues.Accent6:
                colorSchemeIndex = colorMap.Accent6;
                break;

            case A.SchemeColorValues.Hyperlink:
                colorSchemeIndex = colorMap.Hyperlink;
                break;

            case A.SchemeColorValues.FollowedHyperlink:
                colorSchemeIndex = colorMap.FollowedHyperlink;
                break;

            case A.SchemeColorValues.PhColor:
                return false;

            case A.SchemeColorValues.Dark1:
                colorSchemeIndex = A.ColorSchemeIndexValues.Dark1;
                break;

            case A.SchemeColorValues.Light1:
                colorSchemeIndex = A.ColorSchemeIndexValues.Light1;
                break;

            case A.SchemeColorValues.Dark2:
                colorSchemeIndex = A.ColorSchemeIndexValues.Dark2;
                break;

            case A.SchemeColorValues.Light2:
                colorSchemeIndex = A.ColorSchemeIndexValues.Light2;
                break;

            default:
                return false;
        }

        // An attribute missing from the color map gives false.
        if (colorSchemeIndex == null)
        {
            return false;
        }

        newColorValue = colorSchemeIndex.Value;
        return true;
    }

    /// <summary>
    /// Generate RGBA color from system color
    /// </summary>
    /// <param name="rgbColors">Result color</param>
    /// <param name="sColor">System color</param>
    /// <returns>Convert successfully or not</returns>
    internal static unsafe bool GetSlideSystemColor(XMLRGBAColor* rgbColors, A.SystemColor sColor)
    {
        if (sColor == null)
        {
            return false;
        }

        // sysClr is resolved from its lastClr hex, the color stored in the file.
        string hex = sColor.LastColor?.Value;
        if (hex == null)
        {
            return false;
        }
        
        if(GetHexColor(rgbColors, hex))
        {
            // Color transforms are applied before alpha transforms, as with scheme and hex colors.
            ApplyColorTransforms(sColor, rgbColors);
            ApplyAlphaTransforms(sColor, rgbColors);
            return true;
        }

        return false;
    }

    internal static unsafe bool GetSlideThemeColor(XMLRGBAColor* theColor, A.SchemeColorValues sColorValue)
    {
        byte valid = 0;

        A.ColorScheme cScheme;
        A.Dark1Color dark1;
        A.Dark2Color dark2;
        A.Light1Color light1;
        A.Light2Color light2;
        A.Accent1Color accent1;
        A.Accent2Color accent2;
        A.Accent3Color accent3;
        A.Accent4Color accent4;
        A.Accent5Color accent5;
        A.Accent6Color accent6;
        A.Hyperlink hyperLink;
        A.FollowedHyperlinkColor followHyperlink;
        A.ColorSchemeIndexValues sIndValue = default(A.ColorSchemeIndexValues);
        A.ThemeElements tElements;
        A.Theme pptTheme = XMLPptRef.GetTheme();
        if (pptTheme == null)
        {
            return false;
        }

        tElements = pptTheme.ThemeElements;
        if (tElements == null)
        {
            return false;
        }

        cScheme = tElements.ColorScheme;
        if (cScheme == null)
        {
            return false;
        }

        dark1 = cScheme.Dark1Color;
        dark2 = cScheme.Dark2Color;
        light1 = cScheme.Light1Color;
        light2 = cScheme.Light2Color;
        accent1 = cScheme.Accent1Color;
        accent2 = cScheme.Accent2Color;
        accent3 = cScheme.Accent3Color;
        accent4 = cScheme.Accent4Color;
        accent5 = cScheme.Accent5Color;
        accent6 = cScheme.Accent6Color;
        hyperLink = cScheme.Hyperlink;
        followHyperlink = cScheme.FollowedHyperlinkColor;

        // phClr returns true without writing theColor, so the caller's existing color is kept.
        if (sColorValue == A.SchemeColorValues.PhColor)
        {
            return true;
        }

        // The mapping is checked before completeness, and an incomplete scheme fails even when the
        // requested slot exists.
        if (!GetSlideMappedColorSchemeIndex(sColorValue, ref sIndValue))
        {
            return false;
        }

        if (!IsSlideColorSchemeComplete(cScheme))
        {
            return false;
        }

        switch (sIndValue)
        {
            case A.ColorSchemeIndexValues.Dark1:
                // A slot that fails to convert returns false, not a fallback color.
                valid = (byte)(dark1 != null && GetSlideThemeSlotColor(theColor, dark1) ? 1 : 0);
                if (valid != 0)
                {
                    return true;
                }

                break;

            case A.ColorSchemeIndexValues.Light1:
                valid = (byte)(light1 != null && GetSlideThemeSlotColor(theColor, light1) ? 1 : 0);
                if (valid != 0)
                {
                    return true;
                }

                break;

            case A.ColorSchemeIndexValues.Dark2:
                valid = (byte)(dark2 != null && GetSlideThemeSlotColor(theColor, dark2) ? 1 : 0);
                if (valid != 0)
                {
                    return true;
                }

                break;

            case A.ColorSchemeIndexValues.Light2:
                valid = (byte)(light2 != null && GetSlideThemeSlotColor(theColor, light2) ? 1 : 0);
                if (valid != 0)
                {
                    return true;
                }

                break;

            case A.ColorSchemeIndexValues.Accent1:
                valid = (byte)(accent1 != null && GetSlideThemeSlotColor(theColor, accent1) ? 1 : 0);
                if (valid != 0)
                {
                    return true;
                }

                break;

            case A.ColorSchemeIndexValues.Accent2:
                valid = (byte)(accent2 != null && GetSlideThemeSlotColor(theColor, accent2) ? 1 : 0);
                if (valid != 0)
                {
                    return true;
                }

                break;

            case A.ColorSchemeIndexValues.Accent3:
                valid = (byte)(accent3 != null && GetSlideThemeSlotColor(theColor, accent3) ? 1 : 0);
                if (valid != 0)
                {
                    return true;
                }

                break;

            case A.ColorSchemeIndexValues.Accent4:
                valid = (byte)(accent4 != null && GetSlideThemeSlotColor(theColor, accent4) ? 1 : 0);
                if (valid != 0)
                {
                    return true;
                }

                break;

            case A.ColorSchemeIndexValues.Accent5:
                valid = (byte)(accent5 != null && GetSlideThemeSlotColor(theColor, accent5) ? 1 : 0);
                if (valid != 0)
                {
                    return true;
                }

                break;

            case A.ColorSchemeIndexValues.Accent6:
                valid = (byte)(accent6 != null && GetSlideThemeSlotColor(theColor, accent6) ? 1 : 0);
                if (valid != 0)
                {
                    return true;
                }

                break;

            case A.ColorSchemeIndexValues.Hyperlink:
                valid = (byte)(hyperLink != null && GetSlideThemeSlotColor(theColor, hyperLink) ? 1 : 0);
                if (valid != 0)
                {
                    return true;
                }

                break;

            case A.ColorSchemeIndexValues.FollowedHyperlink:
                valid = (byte)(followHyperlink != null && GetSlideThemeSlotColor(theColor, followHyperlink) ? 1 : 0);
                if (valid != 0)
                {
                    return true;
                }

                break;
        }

        return false;
    }

    /// <summary>
    /// Generate RGBA color from scheme color
    /// </summary>
    /// <param name="rgbColors">Result color</param>
    /// <param name="sColor">Scheme color</param>
    /// <returns>Convert successfully or not</returns>
    internal static unsafe bool GetSlideSchemeColor(XMLRGBAColor* rgbColors, A.SchemeColor sColor)
    {
        if (sColor == null)
        {
            return false;
        }

        A.SchemeColorValues sColorValue = (A.SchemeColorValues)sColor.Val;
        if (GetSlideThemeColor(rgbColors, sColorValue))
        {
            ApplyColorTransforms(sColor, rgbColors);
            ApplyAlphaTransforms(sColor, rgbColors);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Generate RGBA color from RGB HEX color
    /// </summary>
    /// <param name="rgbColors">Result color</param>
    /// <param name="rgbHex">RGB HEX color</param>
    /// <returns>Convert successfully or not</returns>
    internal static unsafe bool GetSlideRgbHexColor(XMLRGBAColor* rgbColors, A.RgbColorModelHex rgbHex)
    {
        if (rgbHex == null)
        {
            return false;
        }

        string hex = rgbHex.Val.Value;
        if (hex == null)
        {
            return false;
        }

        if (GetHexColor(rgbColors, hex))
        {
            ApplyColorTransforms(rgbHex, rgbColors);
            ApplyAlphaTransforms(rgbHex, rgbColors);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Generate RGBA color from PatternFill
    /// </summary>
    /// <param name="rgbColors">Result color</param>
    /// <param name="patternFill">Pattern fill</param>
    /// <returns>Convert successfully or not</returns>
    internal static unsafe bool GetSlidePatternFillColor(XMLRGBAColor* rgbColors, A.PatternFill patternFill)
    {
        if (patternFill == null)
        {
            return false;
        }

        A.BackgroundColor bgColor = patternFill.BackgroundColor;
        A.ForegroundColor fgColor = patternFill.ForegroundColor;
        // The foreground wins. The background is used only when there is no foreground, not when
        // the foreground fails to convert.
        if (fgColor != null)
        {
            return GetSlideColorByColorStructure(rgbColors, fgColor);
        }
        else if (bgColor != null)
        {
            return GetSlideColorByColorStructure(rgbColors, bgColor);
        }

        return false;
    }

    /// <summary>
    /// Generate RGBA color from gradient fill
    /// </summary>
    /// <param name="rgbColors">Result color</param>
    /// <param name="gradFill">Gradient fill</param>
    /// <returns>Convert successfully or not</returns>
    internal static unsafe bool GetSlideGradientFillColor(XMLRGBAColor* rgbColors, A.GradientFill gradFill)
    {
        if (gradFill == null)
        {
            return false;
        }

        A.GradientStopList gstopList = gradFill.GradientStopList;
        if (gstopList == null)
        {
            return false;
        }

        // A gradient is reduced to the color of its first listed stop.
        A.GradientStop gStop = gstopList.GetFirstChild<A.GradientStop>();
        if (gStop != null)
        {
            return GetSlideColorByColorStructure(rgbColors, gStop);
        }

        return false;
    }

    /// <summary>
    /// Generate RGBA color from solid fill
    /// </summary>
    /// <param name="rgbColors">Result color</param>
    /// <param name="sFill">Solid fill</param>
    /// <returns>Convert successfully or not</returns>
    internal static unsafe bool GetSlideSolidFillColor(XMLRGBAColor* rgbcolors, A.SolidFill sFill)
    {
        if (sFill == null)
        {
            return false;
        }

        return GetSlideColorByColorStructure(rgbcolors, sFill);
    }

    #endregion
}
