using System.Collections.Generic;
using Xunit;
using static TestDocuments;

public class SlideTests
{
    internal const string TitlePlaceholder = "<p:ph type=\"title\"/>";
    internal const string RectGeometry = "<a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom>";

    internal static string Picture(int id) =>
        $"<p:pic><p:nvPicPr><p:cNvPr id=\"{id}\" name=\"P\"/><p:cNvPicPr/><p:nvPr/></p:nvPicPr><p:blipFill><a:blip r:embed=\"rIdImg\"/><a:stretch><a:fillRect/></a:stretch></p:blipFill>" +
        $"<p:spPr>{Xfrm(0, 0, 952500, 952500)}{RectGeometry}</p:spPr></p:pic>";

    [Fact]
    public void Scratch()
    {
        string master = Shape(2, Xfrm(457200, 274638, 8229600, 1143000) + RectGeometry, TitlePlaceholder, "<a:p><a:r><a:t>Master title</a:t></a:r></a:p>") +
            Shape(3, Xfrm(0, 6400800, 9144000, 0) + "<a:prstGeom prst=\"line\"><a:avLst/></a:prstGeom><a:ln w=\"25400\"><a:solidFill><a:schemeClr val=\"tx1\"/></a:solidFill></a:ln>");
        string layout = Shape(2, Xfrm(914400, 914400, 7315200, 914400), TitlePlaceholder);
        string slide = Shape(2, "", TitlePlaceholder, "<a:p><a:r><a:rPr lang=\"en-US\"/><a:t>Hello</a:t></a:r></a:p>") +
            Shape(4, Xfrm(914400, 2743200, 1828800, 914400) + RectGeometry + "<a:solidFill><a:srgbClr val=\"00FF00\"/></a:solidFill>") +
            Picture(5) +
            "<p:grpSp><p:nvGrpSpPr><p:cNvPr id=\"6\" name=\"G\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr><a:xfrm><a:off x=\"4572000\" y=\"4572000\"/><a:ext cx=\"914400\" cy=\"914400\"/>" +
            "<a:chOff x=\"0\" y=\"0\"/><a:chExt cx=\"1828800\" cy=\"1828800\"/></a:xfrm></p:grpSpPr>" +
            Shape(7, Xfrm(0, 0, 1828800, 1828800) + "<a:prstGeom prst=\"ellipse\"><a:avLst/></a:prstGeom>") + "</p:grpSp>";
        List<string> lines = Draw(Presentation(new[] { slide }, master, "", layout,
            slideBackground: "<p:bg><p:bgPr><a:solidFill><a:schemeClr val=\"bg2\"/></a:solidFill><a:effectLst/></p:bgPr></p:bg>"));
        System.IO.File.WriteAllLines("/tmp/scratch2.txt", lines);
    }
}
