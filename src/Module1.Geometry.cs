/*
 * Builds point lists for the painter from DrawingML custom geometry segments and preset geometry,
 * and turns xfrm elements into XMLShapeAttrib values. Segment coordinates are read as EMU strings,
 * the shape offset is added, and the sum is converted to points when appended. The mutable a:pt
 * lastPoint carries the pen position from one segment and path to the next. Segments are added as
 * polyline points, quadratic points or cubics, and arcs are always split into cubics. Segment
 * helpers return 0 or a nonzero status, which BuildPathFromElement ORs together. Presets go
 * through a PresetInterpreter with an adjust map, and DrawPresetGeometry frees the paths, the
 * interpreter and the map after drawing.
 */
using System;
using System.Globalization;
using DocumentFormat.OpenXml;
using openxmlapi;
using A = DocumentFormat.OpenXml.Drawing;

/// <summary>Paths of custom and preset geometry, and shape transforms, for the painter.</summary>
internal partial class Module1
{
    #region SEGMENTS

    private static double ReadPathCoordinate(StringValue coordinate)
    {
        // Coordinates are stored as strings, so they are parsed with the invariant culture; text
        // that is not numeric throws.
        return double.Parse(coordinate.Value, CultureInfo.InvariantCulture);
    }

    /// <summary>Adds a point given in path units (EMU): plus the shape's offset, in points.</summary>
    private static unsafe void AppendPathUnitPoint(XMLPathPoints* points, double x, double y, A.Offset offset)
    {
        // The offset is added in EMU before the conversion, so path and offset share one unit.
        AppendPathPoint(points, EmuToPoint(x + offset.X.Value), EmuToPoint(y + offset.Y.Value));
    }

    /// <summary>The first segment of a path that is not a polyline begins with its start point.</summary>
    private static unsafe void AppendStartPointIfEmpty(XMLPathPoints* points, A.Offset offset, A.Point lastPoint)
    {
        // The start point is added only to an empty list, so the first curve segment gets its
        // starting anchor from lastPoint.
        if (points->_Myfirst == points->_Mylast)
        {
            AppendPathUnitPoint(points, ReadPathCoordinate(lastPoint.X), ReadPathCoordinate(lastPoint.Y), offset);
        }
    }

    /// <summary>moveTo in Line mode: the point starts the polyline.</summary>
    internal static unsafe int AddPolylineStart(A.Point point, ViewPoints* drawPoints, A.Offset offset, A.Point lastPoint)
    {
        // A missing point returns 19 and appends nothing.
        if (point == null)
        {
            return 19;
        }
        AppendPathUnitPoint(drawPoints, ReadPathCoordinate(point.X), ReadPathCoordinate(point.Y), offset);
        // After a successful append, the result of SetLastPoint is the return value.
        return SetLastPoint(lastPoint, point);
    }

    /// <summary>lnTo in Line mode: the next point of the polyline.</summary>
    internal static unsafe int AddPolylinePoint(A.Point point, ViewPoints* drawPoints, A.Offset offset, A.Point lastPoint)
    {
        // This gives exactly the same behaviour as AddPolylineStart.
        return AddPolylineStart(point, drawPoints, offset, lastPoint);
    }

    /// <summary>lnTo in Move mode: a straight cubic from the last point.</summary>
    internal static unsafe int AddLineAsCubic(A.Point point, ViewPoints* drawPoints, A.Offset offset, A.Point lastPoint)
    {
        if (point == null)
        {
            return 19;
        }
        AppendStartPointIfEmpty(drawPoints, offset, lastPoint);
        double x0 = ReadPathCoordinate(lastPoint.X), y0 = ReadPathCoordinate(lastPoint.Y);
        double x1 = ReadPathCoordinate(point.X), y1 = ReadPathCoordinate(point.Y);
        // Controls at one third and two thirds make a straight cubic: from (0, 0) to (300, 600),
        // the points added are (100, 200), (200, 400) and (300, 600).
        AppendPathUnitPoint(drawPoints, x0 + (x1 - x0) / 3.0, y0 + (y1 - y0) / 3.0, offset);
        AppendPathUnitPoint(drawPoints, x0 + (x1 - x0) * 2.0 / 3.0, y0 + (y1 - y0) * 2.0 / 3.0, offset);
        AppendPathUnitPoint(drawPoints, x1, y1, offset);
        return SetLastPoint(lastPoint, point);
    }

    /// <summary>quadBezTo in Quadratic mode: control and end point.</summary>
    internal static unsafe int AddQuadraticPoints(A.Point control, A.Point end, ViewPoints* drawPoints, A.Offset offset, A.Point lastPoint)
    {
        if (control == null || end == null)
        {
            return 19;
        }
        AppendStartPointIfEmpty(drawPoints, offset, lastPoint);
        AppendPathUnitPoint(drawPoints, ReadPathCoordinate(control.X), ReadPathCoordinate(control.Y), offset);
        AppendPathUnitPoint(drawPoints, ReadPathCoordinate(end.X), ReadPathCoordinate(end.Y), offset);
        return SetLastPoint(lastPoint, end);
    }

    /// <summary>quadBezTo in Move mode: raised to the equivalent cubic.</summary>
    internal static unsafe int AddQuadraticAsCubic(A.Point control, A.Point end, ViewPoints* drawPoints, A.Offset offset, A.Point lastPoint)
    {
        if (control == null || end == null)
        {
            return 19;
        }
        AppendStartPointIfEmpty(drawPoints, offset, lastPoint);
        double x0 = ReadPathCoordinate(lastPoint.X), y0 = ReadPathCoordinate(lastPoint.Y);
        double cx = ReadPathCoordinate(control.X), cy = ReadPathCoordinate(control.Y);
        double x2 = ReadPathCoordinate(end.X), y2 = ReadPathCoordinate(end.Y);
        // Degree elevation puts the controls at P0 + 2/3(C - P0) and P2 + 2/3(C - P2): for P0 (0,
        // 0), C (300, 0) and P2 (300, 300), this gives (200, 0) and (300, 100).
        AppendPathUnitPoint(drawPoints, x0 + (cx - x0) * 2.0 / 3.0, y0 + (cy - y0) * 2.0 / 3.0, offset);
        AppendPathUnitPoint(drawPoints, x2 + (cx - x2) * 2.0 / 3.0, y2 + (cy - y2) * 2.0 / 3.0, offset);
        AppendPathUnitPoint(drawPoints, x2, y2, offset);
        return SetLastPoint(lastPoint, end);
    }

    /// <summary>cubicBezTo: both control points and the end point.</summary>
    internal static unsafe int AddCubicPoints(A.Point first, A.Point second, A.Point third, ViewPoints* drawPoints, A.Offset offset, A.Point lastPoint)
    {
        if (first == null || second == null || third == null)
        {
            return 19;
        }
        AppendStartPointIfEmpty(drawPoints, offset, lastPoint);
        AppendPathUnitPoint(drawPoints, ReadPathCoordinate(first.X), ReadPathCoordinate(first.Y), offset);
        AppendPathUnitPoint(drawPoints, ReadPathCoordinate(second.X), ReadPathCoordinate(second.Y), offset);
        AppendPathUnitPoint(drawPoints, ReadPathCoordinate(third.X), ReadPathCoordinate(third.Y), offset);
        return SetLastPoint(lastPoint, third);
    }

    /// <summary>arcTo in Arc or Move mode: the elliptic arc from the last point as cubics of at most a quarter turn.</summary>
    internal static unsafe int AppendArcAsCubics(A.ArcTo arcTo, ViewPoints* drawPoints, A.Offset offset, A.Point lastPoint, DrawMode mode)
    {
        // The checks run in this order and each returns its own nonzero status before anything is
        // appended.
        if (arcTo == null)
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
        if (mode != DrawMode.Arc && mode != DrawMode.Move)
        {
            return 17;
        }
        double wR = ReadPathCoordinate(arcTo.WidthRadius), hR = ReadPathCoordinate(arcTo.HeightRadius);
        // Angles are in 60000ths of a degree: 5400000 gives 90 degrees, which is pi/2 radians.
        double startAngle = ReadPathCoordinate(arcTo.StartAngle) / 60000.0 * Math.PI / 180.0;
        double swingAngle = ReadPathCoordinate(arcTo.SwingAngle) / 60000.0 * Math.PI / 180.0;
        // ECMA's angles are seen on the ellipse; the curve is drawn with the ellipse's own parameter
        double t0 = Math.Atan2(wR * Math.Sin(startAngle), hR * Math.Cos(startAngle));
        double t1 = Math.Atan2(wR * Math.Sin(startAngle + swingAngle), hR * Math.Cos(startAngle + swingAngle));
        double sweep = t1 - t0;
        // Atan2 returns values within -pi to pi, so whole turns are added to bring the sweep
        // closest to swingAngle: on a circle, start 0 with swing 270 degrees gives a raw sweep of
        // -pi/2, and one turn brings it to 3pi/2.
        double turns = Math.Round((swingAngle - sweep) / (2.0 * Math.PI));
        sweep += turns * 2.0 * Math.PI;
        double x0 = ReadPathCoordinate(lastPoint.X), y0 = ReadPathCoordinate(lastPoint.Y);
        // The centre is worked back from the current point at parameter t0: with wR 100, t0 0 and
        // x0 200, cx is 100.
        double cx = x0 - wR * Math.Cos(t0), cy = y0 - hR * Math.Sin(t0);
        AppendStartPointIfEmpty(drawPoints, offset, lastPoint);
        // One piece per started quarter turn, so 3pi/2 gives 3; the epsilon stops rounding error
        // from adding a piece, and Max keeps one piece for a zero sweep.
        int pieces = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweep) / (Math.PI / 2.0) - 1e-9));
        // 4/3 * tan(step/4) is the cubic handle length for an arc of angle step; for a quarter
        // turn it is about 0.5523.
        double step = sweep / pieces, k = 4.0 / 3.0 * Math.Tan(step / 4.0);
        double x = x0, y = y0;
        for (int i = 1; i <= pieces; i++)
        {
            double a0 = t0 + step * (i - 1), a1 = t0 + step * i;
            double x1 = cx + wR * Math.Cos(a1), y1 = cy + hR * Math.Sin(a1);
            // The controls lie along the ellipse tangent (-wR sin a, hR cos a): the first is k
            // ahead of the running start point, and the second is k behind the new end.
            AppendPathUnitPoint(drawPoints, x - k * wR * Math.Sin(a0), y + k * hR * Math.Cos(a0), offset);
            AppendPathUnitPoint(drawPoints, x1 + k * wR * Math.Sin(a1), y1 - k * hR * Math.Cos(a1), offset);
            AppendPathUnitPoint(drawPoints, x1, y1, offset);
            x = x1;
            y = y1;
        }
        // The "R" format round-trips the double, so the next segment reads exactly the arc's end;
        // this path returns 0 without calling SetLastPoint.
        lastPoint.X = x.ToString("R", CultureInfo.InvariantCulture);
        lastPoint.Y = y.ToString("R", CultureInfo.InvariantCulture);
        return 0;
    }


    #endregion

    #region PATHS

    /// <summary>One a:path into an XMLPath: its DrawMode, every segment, close, and its fill and stroke flags.</summary>
    internal static unsafe int BuildPathFromElement(XMLPath* xmlPath, A.Path path, A.Offset offset, A.Point lastPoint)
    {
        *xmlPath = default(XMLPath);
        // Fill and stroke default to on and are cleared only by fill="none" or stroke="0".
        xmlPath->fill = 1;
        xmlPath->stroke = 1;
        // The draw mode is read before the offset check; since xmlPath is already zeroed, the
        // caller's FreePath stays valid on every return.
        int hr = GetDrawMode(&xmlPath->mode, path);
        if (hr != 0)
        {
            return hr;
        }
        if (offset == null)
        {
            return 11;
        }
        if (path.Fill != null && path.Fill.Value == A.PathFillModeValues.None)
        {
            xmlPath->fill = 0;
        }
        if (path.Stroke != null && !path.Stroke.Value)
        {
            xmlPath->stroke = 0;
        }
        XMLPathPoints* points = &xmlPath->points;
        // Statuses are ORed, so any failing segment makes the result nonzero, though the value may
        // match no single code; later segments are still processed.
        foreach (OpenXmlElement segment in path.Elements())
        {
            switch (segment)
            {
                case A.MoveTo moveTo: hr |= AddMoveTo(moveTo, points, offset, lastPoint, xmlPath->mode); break;
                case A.LineTo lineTo: hr |= AddLineTo(lineTo, points, offset, lastPoint, xmlPath->mode); break;
                case A.QuadraticBezierCurveTo quadTo: hr |= AddQuadraticBezierTo(quadTo, points, offset, lastPoint, xmlPath->mode); break;
                case A.CubicBezierCurveTo cubicTo: hr |= AddCubicBezierTo(cubicTo, points, offset, lastPoint, xmlPath->mode); break;
                case A.ArcTo arcTo: hr |= AppendArcAsCubics(arcTo, points, offset, lastPoint, xmlPath->mode); break;
                // Close only sets the flag and appends no point.
                case A.CloseShapePath _: xmlPath->closed = 1; break;
                // Any other child passes its first a:pt child (null when it has none) to
                // AdvanceLastPoint; nothing is appended.
                default: AdvanceLastPoint(segment.GetFirstChild<A.Point>(), lastPoint); break;
            }
        }
        return hr;
    }

    /// <summary>One custom geometry path to the painter.</summary>
    internal static unsafe int DrawCustomPath(XMLDrawingInterface* painter, A.Path path, A.Transform2D trans2D, A.Point lastPoint)
    {
        XMLPath xmlPath;
        // The path goes through ScaleCustomPathToShapeBox with the extents; the result is drawn
        // only on status 0, but it is freed either way.
        int hr = BuildPathFromElement(&xmlPath, ScaleCustomPathToShapeBox(path, trans2D.Extents), trans2D.Offset, lastPoint);
        if (hr == 0)
        {
            painter->DrawPath(painter, &xmlPath);
        }
        FreePath(&xmlPath);
        return hr;
    }


    /// <summary>An avLst guide "val N" into the adjust map.</summary>
    internal static unsafe void LoadAdjustValue(A.ShapeGuide adjValue, XMLHashMap* adjValues)
    {
        // Guides without a name or formula are skipped.
        if (adjValue == null || adjValue.Name == null || adjValue.Formula == null)
        {
            return;
        }
        string[] formula = adjValue.Formula.Value.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Only two-token formulas of the form "val N" are stored; "val 25000" stores 25000 under
        // the guide's name.
        if (formula.Length == 2 && formula[0] == "val" && double.TryParse(formula[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
        {
            SetAdjustValue(adjValues, adjValue.Name.Value, value);
        }
    }


    /// <summary>A preset geometry through the PresetInterpreter: every path to the painter, a compound preset's paths joined.</summary>
    internal static unsafe int DrawPresetGeometry(XMLDrawingInterface* painter, A.PresetGeometry presetGeom, A.Transform2D trans2D)
    {
        // Each missing input returns its own status before anything is allocated.
        if (presetGeom == null || presetGeom.Preset == null)
        {
            return 14;
        }
        if (trans2D == null)
        {
            return 10;
        }
        if (trans2D.Offset == null || trans2D.Extents == null)
        {
            return 11;
        }
        string preset = presetGeom.Preset.InnerText;
        XMLHashMap adjValues = default(XMLHashMap);
        LoadAdjustValues(presetGeom.AdjustValueList, &adjValues);
        // The interpreter is allocated with @new and constructed explicitly, and
        // DeletePresetInterpreter releases it after drawing.
        PresetInterpreter* interpreter = (PresetInterpreter*)@new((ulong)sizeof(PresetInterpreter));
        ConstructPresetInterpreter(interpreter);
        std.vector_XMLPath paths = default(std.vector_XMLPath);
        XMLPoint offset;
        // The offset and extents are passed to the interpreter in EMU, not in points.
        offset.x = trans2D.Offset.X.Value;
        offset.y = trans2D.Offset.Y.Value;
        // The name is ASCII-encoded with a trailing NUL and pinned for the sbyte* parameter.
        byte[] name = System.Text.Encoding.ASCII.GetBytes(preset + "\0");
        fixed (byte* presetName = name)
        {
            if (AppendPresetPaths(interpreter, &paths, (sbyte*)presetName, offset, trans2D.Extents.Cx.Value, trans2D.Extents.Cy.Value, &adjValues))
            {
                ulong count = GetVectorCount(&paths, 72UL);
                for (ulong i = 0UL; i < count; i++)
                {
                    XMLPath* path = ElementAt(&paths, i);
                    // For a compound preset, every path except the last is joined to the next:
                    // three paths give 1, 1 and 0.
                    path->joinNext = (byte)(IsCompoundPreset(preset) && i + 1UL < count ? 1 : 0);
                    painter->DrawPath(painter, path);
                }
            }
        }
        // The paths, the interpreter and the map are freed whether or not AppendPresetPaths
        // succeeded.
        FreePaths(&paths);
        DeletePresetInterpreter(interpreter, 1u);
        FreeAdjustMap(&adjValues);
        // The result is 0 even when AppendPresetPaths failed and nothing was drawn.
        return 0;
    }


    #endregion

    #region TRANSFORMS

    /// <summary>a:xfrm to the shape's attributes: offset and size in points (times the scale), rotation in degrees, flips.</summary>
    internal static unsafe bool GetTransformAttrib(A.Transform2D trans2D, XMLShapeAttrib* attrib, double scaleX, double scaleY)
    {
        if (trans2D == null)
        {
            return false;
        }
        // A missing offset or extents leaves those attrib fields as they were.
        return SetShapeAttrib(trans2D.Offset, trans2D.Extents, trans2D.Rotation, trans2D.HorizontalFlip, trans2D.VerticalFlip, attrib, scaleX, scaleY);
    }


    /// <summary>A group's a:xfrm: as GetTransformAttrib, and its child offset and extents.</summary>
    internal static unsafe bool GetGroupTransformAttrib(A.TransformGroup transform, XMLShapeAttrib* attrib)
    {
        if (transform == null)
        {
            return false;
        }
        // Groups are not scaled, and the result is always true, so it is ignored.
        SetShapeAttrib(transform.Offset, transform.Extents, transform.Rotation, transform.HorizontalFlip, transform.VerticalFlip, attrib, 1.0, 1.0);
        // The child offset and extents are set only when present; otherwise the fields keep their
        // prior values.
        if (transform.ChildOffset != null)
        {
            attrib->childX = EmuToPoint(transform.ChildOffset.X.Value);
            attrib->childY = EmuToPoint(transform.ChildOffset.Y.Value);
        }
        if (transform.ChildExtents != null)
        {
            attrib->childWidth = EmuToPoint(transform.ChildExtents.Cx.Value);
            attrib->childHeight = EmuToPoint(transform.ChildExtents.Cy.Value);
        }
        return true;
    }


    private static unsafe bool SetShapeAttrib(A.Offset offset, A.Extents extents, Int32Value rotation, BooleanValue flipH, BooleanValue flipV, XMLShapeAttrib* attrib, double scaleX, double scaleY)
    {
        if (offset != null)
        {
            attrib->x = EmuToPoint(offset.X.Value) * scaleX;
            attrib->y = EmuToPoint(offset.Y.Value) * scaleY;
        }
        if (extents != null)
        {
            attrib->width = EmuToPoint(extents.Cx.Value) * scaleX;
            attrib->height = EmuToPoint(extents.Cy.Value) * scaleY;
        }
        // A missing rotation gives 0, and missing flips give 0.
        attrib->rotation = rotation != null ? AngleToDegrees(rotation.Value) : 0.0;
        attrib->flipH = (byte)(flipH != null && flipH.Value ? 1 : 0);
        attrib->flipV = (byte)(flipV != null && flipV.Value ? 1 : 0);
        return true;
    }

    #endregion
}
