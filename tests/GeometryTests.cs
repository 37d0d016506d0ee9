/*
 * Drives Module1's geometry code against a recording painter and checks the DrawPath calls it
 * makes. Every shape is placed by Xfrm, whose EMU values are 12700 per point, so the box runs from
 * 72,72 to 216,144 in points. Preset shapes are checked against their adjust values. Custom paths
 * are checked for the draw mode their segment kinds produce and for scaling from path units to the
 * box. The last tests call individual steps directly and check the error codes they return and the
 * attributes read from transforms.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using openxmlapi;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using Wps = DocumentFormat.OpenXml.Office2010.Word.DrawingShape;

public unsafe class GeometryTests
{
    private const string Ns = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
    /// <summary>
    /// At 914400 EMU per 72 pt, the box is offset to 72,72 and measures 144 x 72 points.
    /// </summary>
    private const string Xfrm = "<a:xfrm><a:off x=\"914400\" y=\"914400\"/><a:ext cx=\"1828800\" cy=\"914400\"/></a:xfrm>";

    private static P.ShapeProperties ShapeProperties(string content) => new P.ShapeProperties($"<p:spPr {Ns}>{content}</p:spPr>");

    /// <summary>The DrawPath lines DrawGeometry hands the painter for a PowerPoint spPr.</summary>
    private static List<string> Paths(string content) =>
        TestDocuments.Paint(painter => Module1.DrawGeometry(painter, ShapeProperties(content))).Where(line => line.StartsWith("DrawPath")).ToList();

    /// <summary>
    /// Picks out the space-separated x,y tokens of a recorded line, parsed with the invariant
    /// culture.
    /// </summary>
    private static List<double[]> Points(string drawPath) =>
        drawPath.Split(' ').Where(part => part.Contains(',')).Select(part => part.Split(',').Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray()).ToList();

    private static string Preset(string preset, string avLst = "") => $"{Xfrm}<a:prstGeom prst=\"{preset}\"><a:avLst>{avLst}</a:avLst></a:prstGeom>";

    private static string Custom(string path, string size = "") => $"{Xfrm}<a:custGeom><a:pathLst><a:path {size}>{path}</a:path></a:pathLst></a:custGeom>";

    [Fact]
    public void PresetGeometryIsEvaluatedForTheShapesSizeAndAdjustValues()
    {
        Assert.Equal(new[] { "DrawPath Line closed=1 fill=1 stroke=1 join=0 72,72 216,72 216,144 72,144" }, Paths(Preset("rect")));
        Assert.Equal(new[] { "DrawPath Line closed=0 fill=0 stroke=1 join=0 72,72 216,144" }, Paths(Preset("line")));
        // The triangle's adj of 25000 puts the apex a quarter of the width along: 72 + 0.25 * 144
        // = 108.
        Assert.Equal(new[] { "DrawPath Line closed=1 fill=1 stroke=1 join=0 72,144 108,72 216,144" }, Paths(Preset("triangle", "<a:gd name=\"adj\" fmla=\"val 25000\"/>")));

        // An adj of 50000 makes the corner radius half the shorter side, 36, so the first point is
        // 72,108. The default adj of 16667 puts it at about 72 + 12 = 84.
        List<double[]> rounded = Points(Paths(Preset("roundRect", "<a:gd name=\"adj\" fmla=\"val 50000\"/>")).Single());
        List<double[]> byDefault = Points(Paths(Preset("roundRect")).Single());
        Assert.Equal(new[] { 72.0, 108.0 }, rounded[0]);
        Assert.Equal(72.0 + 72.0 * 0.16667, byDefault[0][1], 2);
        Assert.Equal(new[] { 108.0, 72.0 }, rounded[3]);

        string ellipse = Paths(Preset("ellipse")).Single();
        Assert.StartsWith("DrawPath Arc closed=1", ellipse);
        List<double[]> points = Points(ellipse);
        // The ellipse is a start point followed by four cubic segments of three points each. Every
        // third point, counting from the start, lies on the ellipse with centre 144,108 and radii
        // 72,36.
        Assert.Equal(1 + 4 * 3, points.Count);
        for (int i = 0; i < points.Count; i += 3)
        {
            Assert.Equal(1.0, Math.Pow((points[i][0] - 144.0) / 72.0, 2) + Math.Pow((points[i][1] - 108.0) / 36.0, 2), 6);
        }

        // The donut is two paths. The first carries join=1, so the painter joins it with the next
        // path, the inner ring.
        List<string> donut = Paths(Preset("donut"));
        Assert.Equal(2, donut.Count);
        Assert.Contains("join=1", donut[0]);
        Assert.Contains("join=0", donut[1]);
        // An unknown preset draws nothing rather than failing.
        Assert.Empty(Paths(Preset("noSuchPreset")));
    }

    [Fact]
    public void CustomGeometryPathsTakeTheModeTheirSegmentsNeed()
    {
        // With no w or h on the path, coordinates are taken as EMU: 914400 becomes 72 points,
        // which lands at x = 144. Closing the path adds no extra point.
        string lines = Paths(Custom("<a:moveTo><a:pt x=\"0\" y=\"0\"/></a:moveTo><a:lnTo><a:pt x=\"914400\" y=\"0\"/></a:lnTo><a:close/>")).Single();
        Assert.Equal("DrawPath Line closed=1 fill=1 stroke=1 join=0 72,72 144,72", lines);

        string mixed = Paths(Custom("<a:moveTo><a:pt x=\"0\" y=\"0\"/></a:moveTo><a:lnTo><a:pt x=\"914400\" y=\"0\"/></a:lnTo>" +
            "<a:cubicBezTo><a:pt x=\"914400\" y=\"914400\"/><a:pt x=\"0\" y=\"914400\"/><a:pt x=\"0\" y=\"457200\"/></a:cubicBezTo>" +
            "<a:quadBezTo><a:pt x=\"457200\" y=\"457200\"/><a:pt x=\"0\" y=\"0\"/></a:quadBezTo>")).Single();
        // Mixing lines, cubics and quadratics gives Move mode, where every segment becomes a cubic
        // of three points. The result is 1 + 3 * 3 points.
        Assert.StartsWith("DrawPath Move", mixed);
        Assert.Equal(1 + 3 * 3, Points(mixed).Count);
        // The line from 72,72 to 144,72 is written as a cubic whose first control point is a third
        // of the way along, at 96.
        Assert.Equal(new[] { 96.0, 72.0 }, Points(mixed)[1]);
        // The quadratic from 72,108 with control 108,108 is raised to a cubic. Its first control
        // point is 72 + 2/3 * 36 = 96.
        Assert.Equal(new[] { 96.0, 108.0 }, Points(mixed)[7]);

        // A path with only quadratic segments keeps Quadratic mode and its three points.
        // fill="none" and stroke="0" clear both flags.
        Assert.Equal("DrawPath Quadratic closed=0 fill=0 stroke=0 join=0 72,72 108,108 144,72",
            Paths(Custom("<a:moveTo><a:pt x=\"0\" y=\"0\"/></a:moveTo><a:quadBezTo><a:pt x=\"457200\" y=\"457200\"/><a:pt x=\"914400\" y=\"0\"/></a:quadBezTo>")
                .Replace("<a:path ", "<a:path fill=\"none\" stroke=\"0\" ")).Single());
        // A path with only cubic segments is in Cubic mode, and an open path still defaults to
        // fill=1 and stroke=1.
        Assert.StartsWith("DrawPath Cubic closed=0 fill=1 stroke=1 join=0 72,72 ",
            Paths(Custom("<a:moveTo><a:pt x=\"0\" y=\"0\"/></a:moveTo><a:cubicBezTo><a:pt x=\"1\" y=\"1\"/><a:pt x=\"2\" y=\"2\"/><a:pt x=\"3\" y=\"3\"/></a:cubicBezTo>")).Single());

        // a quarter of a circle of radius 914400 from its left point (stAng 180 degrees) clockwise ends at its top
        List<double[]> arc = Points(Paths(Custom("<a:moveTo><a:pt x=\"0\" y=\"914400\"/></a:moveTo><a:arcTo wR=\"914400\" hR=\"914400\" stAng=\"10800000\" swAng=\"5400000\"/>")).Single());
        // The arc comes out as its start point plus one cubic segment. Its first control point
        // sits straight above the start, at the radius times 0.5523.
        Assert.Equal(4, arc.Count);
        Assert.Equal(new[] { 72.0, 144.0 }, arc[0]);
        Assert.Equal(new[] { 144.0, 72.0 }, arc[3]);
        Assert.Equal(72.0, arc[1][0], 6);
        Assert.Equal(144.0 - 72.0 * 0.5523, arc[1][1], 1);

        // a path of 100 x 100 units stretched over the 144 x 72 pt box: x by 1.44 pt, y by 0.72 pt, arc radii too
        List<double[]> stretched = Points(Paths(Custom("<a:moveTo><a:pt x=\"0\" y=\"100\"/></a:moveTo><a:lnTo><a:pt x=\"25\" y=\"0\"/></a:lnTo>" +
            "<a:cubicBezTo><a:pt x=\"50\" y=\"0\"/><a:pt x=\"75\" y=\"100\"/><a:pt x=\"100\" y=\"50\"/></a:cubicBezTo>" +
            "<a:arcTo wR=\"50\" hR=\"50\" stAng=\"0\" swAng=\"5400000\"/><a:close/>", "w=\"100\" h=\"100\"")).Single());
        Assert.Equal(new[] { 72.0, 144.0 }, stretched[0]);
        // Point 3 is the end of the line to 25,0, which is 72 + 25 * 1.44 = 108 across and 72
        // down.
        Assert.Equal(new[] { 108.0, 72.0 }, stretched[3]);
        // Point 6 is the cubic's end at 100,50, which is 72 + 144 = 216 and 72 + 36 = 108.
        Assert.Equal(new[] { 216.0, 108.0 }, stretched[6]);
        // The arc starts at 100,50 with its centre at 50,50. It sweeps a quarter turn to 50,100,
        // which is 144,144 in points.
        Assert.Equal(144.0, stretched.Last()[0], 6);
        Assert.Equal(144.0, stretched.Last()[1], 6);
    }

    [Fact]
    public void GeometryErrorsComeBackAsTheirCodes()
    {
        A.Point lastPoint = new A.Point { X = "0", Y = "0" };
        A.Offset offset = new A.Offset { X = 0, Y = 0 };
        std.vector_XMLPoint points = default(std.vector_XMLPoint);
        // A null custom geometry returns 14 and an empty one returns 15. The remaining codes come
        // from the single steps: a null path for GetDrawMode returns 16, a LineTo while in Cubic
        // mode returns 17, a null MoveTo returns 18, a MoveTo with no point returns 19, and null
        // shape properties for GetGeometry return 9.
        Assert.Equal(14, Module1.DrawSlideCustomGeometry(null, null, new A.Transform2D()));
        Assert.Equal(15, Module1.DrawSlideCustomGeometry(null, new A.CustomGeometry(), new A.Transform2D()));
        DrawMode mode = DrawMode.Start;
        Assert.Equal(16, Module1.GetDrawMode(&mode, null));
        Assert.Equal(17, Module1.AddLineTo(new A.LineTo(new A.Point { X = "1", Y = "1" }), &points, offset, lastPoint, DrawMode.Cubic));
        Assert.Equal(18, Module1.AddMoveTo(null, &points, offset, lastPoint, DrawMode.Line));
        Assert.Equal(19, Module1.AddMoveTo(new A.MoveTo(), &points, offset, lastPoint, DrawMode.Line));
        Assert.Equal(9, Module1.GetGeometry(null, (Wps.ShapeProperties)null, false, false));
    }

    [Fact]
    public void TransformsBecomeShapeAttributes()
    {
        XMLShapeAttrib attrib = default(XMLShapeAttrib);
        // rot 5400000 becomes 90 degrees. The offset 914400,457200 becomes 72,36 points and the
        // extent becomes 144 x 72 points.
        Assert.True(Module1.GetTransformAttrib(new A.Transform2D($"<a:xfrm {Ns} rot=\"5400000\" flipH=\"1\"><a:off x=\"914400\" y=\"457200\"/><a:ext cx=\"1828800\" cy=\"914400\"/></a:xfrm>"), &attrib, 1.0, 1.0));
        Assert.Equal((72.0, 36.0, 144.0, 72.0, 90.0, (byte)1, (byte)0), (attrib.x, attrib.y, attrib.width, attrib.height, attrib.rotation, attrib.flipH, attrib.flipV));
        XMLShapeAttrib group = default(XMLShapeAttrib);
        Assert.True(Module1.GetGroupTransformAttrib(new A.TransformGroup($"<a:xfrm {Ns} flipV=\"1\"><a:off x=\"0\" y=\"0\"/><a:ext cx=\"914400\" cy=\"914400\"/><a:chOff x=\"457200\" y=\"0\"/><a:chExt cx=\"1828800\" cy=\"3657600\"/></a:xfrm>"), &group));
        // The child offset and extent are converted to points the same way: chOff 457200 gives 36,
        // and chExt gives 144 x 288.
        Assert.Equal((72.0, 72.0, (byte)1, 36.0, 0.0, 144.0, 288.0), (group.width, group.height, group.flipV, group.childX, group.childY, group.childWidth, group.childHeight));
    }
}
