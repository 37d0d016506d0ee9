/*
 * Turns DrawingML preset geometry names into painter paths by interpreting a
 * presetShapeDefinitions.xml resource embedded in the assembly. ConstructPresetInterpreter parses
 * that XML and keeps it alive behind a GCHandle stored in the unmanaged PresetInterpreter.
 * AppendPresetPaths reads it for each shape, and DestroyPresetInterpreter frees it, so calls must
 * run construct, any number of appends, then destroy. For a shape, guide values are computed in
 * order from built-in guides, adjust values and formulas; then each segment's points are
 * evaluated, scaled from path units to the shape box, and rebuilt as a:path elements for
 * BuildPathFromElement. ScaleCustomPathToShapeBox reuses the same segment builder for custom
 * geometry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using openxmlapi;
using A = DocumentFormat.OpenXml.Drawing;

/// <summary>The preset geometry interpreter: a GCHandle to the parsed presetShapeDefinitions (see Module1.ConstructPresetInterpreter).</summary>
internal unsafe struct PresetInterpreter
{
    /// <summary>
    /// An IntPtr of a GCHandle to the root XElement, set to null again on destruction.
    /// </summary>
    public void* definitions;
}

internal partial class Module1
{
    /// <summary>PresetInterpreter constructor: loads the embedded presetShapeDefinitions.xml.</summary>
    internal static unsafe PresetInterpreter* ConstructPresetInterpreter(PresetInterpreter* t)
    {
        // The resource is looked up under the name presetShapeDefinitions.xml in the assembly that
        // defines PresetInterpreter, and the stream is closed once the XML is parsed.
        using (System.IO.Stream stream = typeof(PresetInterpreter).Assembly.GetManifestResourceStream("presetShapeDefinitions.xml"))
        {
            XElement definitions = XDocument.Load(stream).Root;
            // The GCHandle keeps the managed XElement alive while only a raw pointer to it sits in
            // the unmanaged struct.
            t->definitions = GCHandle.ToIntPtr(GCHandle.Alloc(definitions)).ToPointer();
        }
        return t;
    }

    /// <summary>PresetInterpreter destructor: releases the definitions.</summary>
    internal static unsafe void DestroyPresetInterpreter(PresetInterpreter* t)
    {
        // Nulling the pointer after Free makes a second destroy call do nothing instead of freeing
        // the handle twice.
        if (t->definitions != null)
        {
            GCHandle.FromIntPtr((IntPtr)t->definitions).Free();
            t->definitions = null;
        }
    }

    /// <summary>
    /// Evaluates preset <paramref name="preset"/> for a shape of <paramref name="width"/> x <paramref name="height"/> EMU at
    /// <paramref name="offset"/> (EMU): avLst (overridden by <paramref name="adjValues"/>), gdLst, then pathLst, each
    /// sub-path appended to <paramref name="paths"/> as one XMLPath. False for an unknown preset.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AppendPresetPaths(PresetInterpreter* t, std.vector_XMLPath* paths, sbyte* preset, XMLPoint offset, double width, double height, XMLHashMap* adjValues)
    {
        // The interpreter must have been constructed and not yet destroyed for this handle to be
        // valid.
        XElement definitions = (XElement)GCHandle.FromIntPtr((IntPtr)t->definitions).Target;
        string name = new string(preset);
        // Presets are matched by element local name, e.g. rect or roundRect, and the first match
        // is used.
        XElement shape = definitions.Elements().FirstOrDefault(e => e.Name.LocalName == name);
        if (shape == null)
        {
            return false;
        }
        // Built-in guides go in first so avLst and gdLst formulas can refer to w, h, ss and the
        // rest.
        Dictionary<string, double> guides = CreateBuiltInGuides(width, height);
        foreach (XElement guide in GetPresetChildren(shape, "avLst"))
        {
            std.basic_string_char key = default(std.basic_string_char);
            AssignStdString(&key, (string)guide.Attribute("name"));
            // Each adjust guide is looked up by name in the caller's map, and a value found there
            // replaces the preset's own formula for it.
            std.tree_node_string_double* adjusted = FindMapNode((std.tree_string_double*)adjValues, &key);
            // The temporary std string key is freed right after the lookup.
            FreeString(&key, true, 0UL);
            guides[(string)guide.Attribute("name")] = adjusted != null ? adjusted->_Myval.second : EvaluateGuideFormula((string)guide.Attribute("fmla"), guides);
        }
        // gdLst is evaluated in document order, so each formula sees every adjust value and every
        // guide before it.
        foreach (XElement guide in GetPresetChildren(shape, "gdLst"))
        {
            guides[(string)guide.Attribute("name")] = EvaluateGuideFormula((string)guide.Attribute("fmla"), guides);
        }
        // The cast to long drops the fractional part of the offset.
        A.Offset pathOffset = new A.Offset { X = (long)offset.x, Y = (long)offset.y };
        foreach (XElement path in GetPresetChildren(shape, "pathLst"))
        {
            // Each path of pathLst carries its own w and h, so scaling is computed per path.
            double scaleX = GetPathUnitScale(width, (double?)path.Attribute("w"));
            double scaleY = GetPathUnitScale(height, (double?)path.Attribute("h"));
            A.Path subPath = null;
            foreach (XElement segment in path.Elements())
            {
                // A sub-path starts with the first segment and again at every later moveTo once
                // segments exist, so a path with two moveTo segments yields two XMLPath entries.
                if (subPath == null || (segment.Name.LocalName == "moveTo" && subPath.HasChildren))
                {
                    // The previous sub-path is flushed before it is replaced; on the first segment
                    // it is null and AppendPresetPath skips it.
                    AppendPresetPath(paths, subPath, pathOffset);
                    subPath = new A.Path();
                    // Every sub-path copies the fill and stroke flags of its pathLst path.
                    if ((string)path.Attribute("fill") == "none")
                    {
                        subPath.Fill = A.PathFillModeValues.None;
                    }
                    if ((string)path.Attribute("stroke") == "false" || (string)path.Attribute("stroke") == "0")
                    {
                        subPath.Stroke = false;
                    }
                }
                subPath.AppendChild(CreatePresetSegment(segment, guides, scaleX, scaleY));
            }
            // Flushes the last sub-path; a path with no segments leaves subPath null and adds
            // nothing.
            AppendPresetPath(paths, subPath, pathOffset);
        }
        // True whenever the preset exists, even when it defines no paths.
        return true;
    }

    private static IEnumerable<XElement> GetPresetChildren(XElement shape, string listName)
    {
        // A missing list yields no elements, so presets without avLst or gdLst still work.
        XElement list = shape.Elements().FirstOrDefault(e => e.Name.LocalName == listName);
        return list == null ? Enumerable.Empty<XElement>() : list.Elements();
    }

    private static unsafe void AppendPresetPath(std.vector_XMLPath* paths, A.Path path, A.Offset offset)
    {
        if (path == null)
        {
            return;
        }
        XMLPath* xmlPath = (XMLPath*)AppendVectorElement(paths, 72UL);
        BuildPathFromElement(xmlPath, path, offset, new A.Point { X = "0", Y = "0" });
    }

    /// <summary>One pathLst segment with its guides evaluated, as the a:path element the segment helpers read.</summary>
    private static DocumentFormat.OpenXml.OpenXmlElement CreatePresetSegment(XElement segment, Dictionary<string, double> guides, double scaleX, double scaleY)
    {
        // Each pt coordinate may be a guide name or a literal number; x="wd2" on a shape 200000
        // EMU wide gives 100000 before scaling.
        A.Point[] points = segment.Elements().Where(e => e.Name.LocalName == "pt").Select(pt => new A.Point
        {
            X = FormatPathCoordinate(EvaluateGuideOperand((string)pt.Attribute("x"), guides) * scaleX),
            Y = FormatPathCoordinate(EvaluateGuideOperand((string)pt.Attribute("y"), guides) * scaleY)
        }).ToArray();
        switch (segment.Name.LocalName)
        {
            case "moveTo": return new A.MoveTo(points);
            case "lnTo": return new A.LineTo(points);
            case "quadBezTo": return new A.QuadraticBezierCurveTo(points);
            case "cubicBezTo": return new A.CubicBezierCurveTo(points);
            // Radii are scaled like coordinates, but the angles are not, since they are in
            // 60000ths of a degree rather than path units.
            case "arcTo":
                return new A.ArcTo
                {
                    WidthRadius = FormatPathCoordinate(EvaluateGuideOperand((string)segment.Attribute("wR"), guides) * scaleX),
                    HeightRadius = FormatPathCoordinate(EvaluateGuideOperand((string)segment.Attribute("hR"), guides) * scaleY),
                    StartAngle = FormatPathCoordinate(EvaluateGuideOperand((string)segment.Attribute("stAng"), guides)),
                    SwingAngle = FormatPathCoordinate(EvaluateGuideOperand((string)segment.Attribute("swAng"), guides))
                };
            // Every other segment name becomes a close-path element.
            default: return new A.CloseShapePath();
        }
    }

    /// <summary>ECMA-376 20.1.9.15: a path's own w (or h) units are stretched over the shape's box; absent or 0, they are EMU.</summary>
    private static double GetPathUnitScale(double boxSize, double? pathSize)
    {
        // A box of 914400 EMU with path w = 21600 gives a scale of 42.333…, so x = 10800 maps to
        // 457200.
        return pathSize != null && pathSize.Value > 0 ? boxSize / pathSize.Value : 1.0;
    }

    /// <summary>A custom geometry path with its points and arc radii taken from its own w x h units to the shape's box in EMU.</summary>
    internal static A.Path ScaleCustomPathToShapeBox(A.Path path, A.Extents extents)
    {
        if (extents == null)
        {
            // Without extents the path is returned unchanged.
            return path;
        }
        double scaleX = GetPathUnitScale(extents.Cx.Value, path.Width?.Value);
        double scaleY = GetPathUnitScale(extents.Cy.Value, path.Height?.Value);
        // When no scaling is needed, the original element itself is returned rather than a copy.
        if (scaleX == 1.0 && scaleY == 1.0)
        {
            return path;
        }
        // CloneNode(false) copies the a:path element without its children, which are rebuilt from
        // its XML below.
        A.Path scaled = (A.Path)path.CloneNode(false);
        foreach (XElement segment in XElement.Parse(path.OuterXml).Elements())
        {
            // The empty guide map means every coordinate must parse as a literal number.
            scaled.AppendChild(CreatePresetSegment(segment, new Dictionary<string, double>(), scaleX, scaleY));
        }
        return scaled;
    }

    private static string FormatPathCoordinate(double value)
    {
        // The round-trip format keeps the full double value when it becomes attribute text.
        return value.ToString("R", CultureInfo.InvariantCulture);
    }

    /// <summary>ECMA-376's built-in shape guides for a shape of <paramref name="w"/> x <paramref name="h"/>.</summary>
    private static Dictionary<string, double> CreateBuiltInGuides(double w, double h)
    {
        // ss is the shorter side of the box and ls the longer.
        double ss = Math.Min(w, h);
        // The angle entries are in 60000ths of a degree: cd2 = 10800000 is 180°, cd4 is 90° and
        // 3cd4 is 270°.
        return new Dictionary<string, double>
        {
            ["w"] = w, ["h"] = h, ["l"] = 0.0, ["t"] = 0.0, ["r"] = w, ["b"] = h, ["hc"] = w / 2.0, ["vc"] = h / 2.0,
            ["ss"] = ss, ["ls"] = Math.Max(w, h),
            ["wd2"] = w / 2.0, ["wd3"] = w / 3.0, ["wd4"] = w / 4.0, ["wd5"] = w / 5.0, ["wd6"] = w / 6.0, ["wd8"] = w / 8.0,
            ["wd10"] = w / 10.0, ["wd12"] = w / 12.0, ["wd32"] = w / 32.0,
            ["hd2"] = h / 2.0, ["hd3"] = h / 3.0, ["hd4"] = h / 4.0, ["hd5"] = h / 5.0, ["hd6"] = h / 6.0, ["hd8"] = h / 8.0,
            ["hd10"] = h / 10.0, ["hd12"] = h / 12.0, ["hd32"] = h / 32.0,
            ["ssd2"] = ss / 2.0, ["ssd4"] = ss / 4.0, ["ssd6"] = ss / 6.0, ["ssd8"] = ss / 8.0, ["ssd16"] = ss / 16.0, ["ssd32"] = ss / 32.0,
            ["cd2"] = 10800000.0, ["cd4"] = 5400000.0, ["cd8"] = 2700000.0,
            ["3cd4"] = 16200000.0, ["3cd8"] = 8100000.0, ["5cd8"] = 13500000.0, ["7cd8"] = 18900000.0
        };
    }

    private static double EvaluateGuideOperand(string operand, Dictionary<string, double> guides)
    {
        // A known guide name wins over a literal, and anything else must parse as a number with
        // invariant culture.
        return guides.TryGetValue(operand, out double value) ? value : double.Parse(operand, CultureInfo.InvariantCulture);
    }

    /// <summary>One ECMA-376 guide formula; angles are in 60000ths of a degree.</summary>
    private static double EvaluateGuideFormula(string formula, Dictionary<string, double> guides)
    {
        string[] parts = formula.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        double[] v = parts.Skip(1).Select(operand => EvaluateGuideOperand(operand, guides)).ToArray();
        // Converts 60000ths of a degree to radians.
        const double angleUnit = Math.PI / 180.0 / 60000.0;
        switch (parts[0])
        {
            case "*/": return v[0] * v[1] / v[2];
            case "+-": return v[0] + v[1] - v[2];
            case "+/": return (v[0] + v[1]) / v[2];
            // ?: picks the second operand when the first is positive, else the third.
            case "?:": return v[0] > 0.0 ? v[1] : v[2];
            case "abs": return Math.Abs(v[0]);
            // at2 returns its angle in 60000ths of a degree, so at2 1 1 gives 2700000, which is
            // 45°.
            case "at2": return Math.Atan2(v[1], v[0]) / angleUnit;
            case "cat2": return v[0] * Math.Cos(Math.Atan2(v[2], v[1]));
            case "cos": return v[0] * Math.Cos(v[1] * angleUnit);
            case "max": return Math.Max(v[0], v[1]);
            case "min": return Math.Min(v[0], v[1]);
            // mod is the length of the three-operand vector, e.g. mod 3 4 0 = 5.
            case "mod": return Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
            // pin clamps the second operand between the first and third: pin 0 60000 50000 gives
            // 50000.
            case "pin": return v[1] < v[0] ? v[0] : v[1] > v[2] ? v[2] : v[1];
            case "sat2": return v[0] * Math.Sin(Math.Atan2(v[2], v[1]));
            case "sin": return v[0] * Math.Sin(v[1] * angleUnit);
            case "sqrt": return Math.Sqrt(v[0]);
            case "tan": return v[0] * Math.Tan(v[1] * angleUnit);
            // Any other operator, such as val, returns its first operand.
            default: return v[0];
        }
    }
}
