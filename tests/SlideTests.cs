/*
 * Builds whole presentations from TestDocuments' helpers, draws one slide through Draw, and
 * compares the painter's recorded calls line by line. The tests pin down the drawing order:
 * background, then the master's and the layout's drawable content, then the slide's own shapes.
 * They also pin down inheritance: a placeholder takes its position from the layout and its text
 * style from the master, and style references resolve through the colour map and theme before a
 * shape's own fill, line and run colours apply.
 */
using System.Collections.Generic;
using Xunit;
using static TestDocuments;

public class SlideTests
{
    internal const string TitlePlaceholder = "<p:ph type=\"title\"/>";
    internal const string RectGeometry = "<a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom>";

    /// <summary>
    /// 952500 EMU is a 75 pt square. The x argument shifts it, so 127000 gives 10 pt and 8382000
    /// gives 660 pt.
    /// </summary>
    internal static string Picture(int id, long x = 0) =>
        $"<p:pic><p:nvPicPr><p:cNvPr id=\"{id}\" name=\"P\"/><p:cNvPicPr/><p:nvPr/></p:nvPicPr><p:blipFill><a:blip r:embed=\"rIdImg\"/><a:stretch><a:fillRect/></a:stretch></p:blipFill>" +
        $"<p:spPr>{Xfrm(x, 0, 952500, 952500)}{RectGeometry}</p:spPr></p:pic>";

    private static readonly string MasterTitle = Shape(2, Xfrm(457200, 274638, 8229600, 1143000) + RectGeometry, TitlePlaceholder, "<a:p><a:r><a:t>Master title</a:t></a:r></a:p>");

    [Fact]
    public void DrawsBackgroundMasterShapesTitleRectanglePictureAndGroupInOrder()
    {
        string master = MasterTitle +
            Shape(3, Xfrm(0, 6400800, 9144000, 0) + "<a:prstGeom prst=\"line\"><a:avLst/></a:prstGeom><a:ln w=\"25400\"><a:solidFill><a:schemeClr val=\"tx1\"/></a:solidFill></a:ln>") +
            Picture(8, 8382000);
        string layout = Shape(2, Xfrm(914400, 914400, 7315200, 914400), TitlePlaceholder) + Picture(9, 127000);
        // The slide's title has no xfrm of its own, so it takes the layout placeholder's 72,72 and
        // 576 x 72 box.
        string slide = Shape(2, "", TitlePlaceholder, "<a:p><a:r><a:rPr lang=\"en-US\"/><a:t>Hello</a:t></a:r></a:p>") +
            Shape(4, Xfrm(914400, 2743200, 1828800, 914400) + RectGeometry + "<a:solidFill><a:srgbClr val=\"00FF00\"/></a:solidFill>") +
            Picture(5) +
            "<p:grpSp><p:nvGrpSpPr><p:cNvPr id=\"6\" name=\"G\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr><a:xfrm><a:off x=\"4572000\" y=\"4572000\"/><a:ext cx=\"914400\" cy=\"914400\"/>" +
            "<a:chOff x=\"0\" y=\"0\"/><a:chExt cx=\"1828800\" cy=\"1828800\"/></a:xfrm></p:grpSpPr>" +
            Shape(7, Xfrm(0, 0, 1828800, 1828800) + RectGeometry) + "</p:grpSp>";
        // The master's title placeholder and the layout's title placeholder draw nothing
        // themselves, but their pictures are drawn, before the slide's shapes. A picture appears
        // as DrawImage followed by its rectangle with no fill and no BeginShape. The group's child
        // at 0,0 and 144 x 144 is reported in child coordinates inside BeginGroup and EndGroup.
        Assert.Equal(new[]
        {
            "SetFill eBackground 231,230,230,255",
            "BeginShape x=0 y=504 w=720 h=0 rot=0 flip=00",
            "SetLine eShape 0,0,0,255 w=2 BUTT MITER eSolid offset=0",
            "DrawPath Line closed=0 fill=0 stroke=1 join=0 0,504 720,504",
            "EndShape",
            "DrawImage 71 bytes 75x75 x=660 y=0 w=75 h=75 rot=0 flip=00",
            "SetFill eShape none",
            "DrawPath Line closed=1 fill=1 stroke=1 join=0 660,0 735,0 735,75 660,75",
            "DrawImage 73 bytes 75x75 x=10 y=0 w=75 h=75 rot=0 flip=00",
            "SetFill eShape none",
            "DrawPath Line closed=1 fill=1 stroke=1 join=0 10,0 85,0 85,75 10,75",
            "BeginShape x=72 y=72 w=576 h=72 rot=0 flip=00",
            "DrawPath Line closed=1 fill=1 stroke=1 join=0 72,72 648,72 648,144 72,144",
            "BeginTextBody insets=7.2,3.6,7.2,3.6",
            "BeginParagraph eLeft indent=0 left=0 right=0 tab=0 before=0 after=0 line=0",
            "DrawText \"Hello\" font= size=44",
            "EndParagraph",
            "EndTextBody",
            "EndShape",
            "BeginShape x=72 y=216 w=144 h=72 rot=0 flip=00",
            "SetFill eShape 0,255,0,255",
            "DrawPath Line closed=1 fill=1 stroke=1 join=0 72,216 216,216 216,288 72,288",
            "EndShape",
            "DrawImage 70 bytes 75x75 x=0 y=0 w=75 h=75 rot=0 flip=00",
            "SetFill eShape none",
            "DrawPath Line closed=1 fill=1 stroke=1 join=0 0,0 75,0 75,75 0,75",
            "BeginGroup x=360 y=360 w=72 h=72 rot=0 flip=00 child=0,0,144,144",
            "BeginShape x=0 y=0 w=144 h=144 rot=0 flip=00",
            "DrawPath Line closed=1 fill=1 stroke=1 join=0 0,0 144,0 144,144 0,144",
            "EndShape",
            "EndGroup",
            "status 0"
        }, Draw(Presentation(new[] { slide }, master, "", layout,
            slideBackground: "<p:bg><p:bgPr><a:solidFill><a:schemeClr val=\"bg2\"/></a:solidFill><a:effectLst/></p:bgPr></p:bg>")));
    }

    /// <summary>Slide 0: a body placeholder and a styled shape with text and a connector; slide 1: a gradient; the master's bg is a bgRef; tx1 maps to accent6.</summary>
    private static string RulesPresentation()
    {
        // The slide and master match this placeholder by type and index, while the layout matches
        // it by index alone.
        string body = "<p:ph type=\"body\" idx=\"1\"/>";
        string master = MasterTitle + Shape(3, Xfrm(457200, 1600200, 8229600, 4525963) + RectGeometry, body);
        string layout = Shape(3, Xfrm(914400, 1828800, 7315200, 3657600), "<p:ph idx=\"1\"/>");
        // The paragraph is centred, with line spacing of 150%, 12 pt before and 50% after, and red
        // as its default run colour. The run asks for the theme's major Latin font.
        string slide = Shape(3, "", body, "<a:p><a:pPr algn=\"ctr\"><a:lnSpc><a:spcPct val=\"150000\"/></a:lnSpc><a:spcBef><a:spcPts val=\"1200\"/></a:spcBef><a:spcAft><a:spcPct val=\"50000\"/></a:spcAft>" +
            "<a:defRPr><a:solidFill><a:srgbClr val=\"FF0000\"/></a:solidFill></a:defRPr></a:pPr><a:r><a:rPr lang=\"en-US\"><a:latin typeface=\"+mj-lt\"/></a:rPr><a:t>Point</a:t></a:r></a:p>") +
            Shape(4, Xfrm(0, 0, 914400, 914400) + RectGeometry + "<a:noFill/><a:scene3d><a:camera prst=\"orthographicFront\"/><a:lightRig rig=\"threePt\" dir=\"t\"/></a:scene3d>", "",
                "<a:p><a:r><a:rPr sz=\"1000\" b=\"1\"><a:ln w=\"12700\"><a:solidFill><a:schemeClr val=\"accent2\"/></a:solidFill></a:ln><a:solidFill><a:schemeClr val=\"tx1\"/></a:solidFill>" +
                "<a:latin typeface=\"+mn-lt\"/></a:rPr><a:t>Styled</a:t></a:r></a:p>",
                "<p:style><a:lnRef idx=\"3\"><a:schemeClr val=\"accent1\"/></a:lnRef><a:fillRef idx=\"1\"><a:schemeClr val=\"accent2\"/></a:fillRef>" +
                "<a:effectRef idx=\"0\"><a:schemeClr val=\"accent1\"/></a:effectRef><a:fontRef idx=\"minor\"><a:schemeClr val=\"lt1\"/></a:fontRef></p:style>") +
            "<p:cxnSp><p:nvCxnSpPr><p:cNvPr id=\"8\" name=\"C\"/><p:cNvCxnSpPr/><p:nvPr/></p:nvCxnSpPr><p:spPr>" + Xfrm(0, 0, 914400, 0) +
            "<a:prstGeom prst=\"line\"><a:avLst/></a:prstGeom><a:ln><a:prstDash val=\"dash\"/></a:ln></p:spPr>" +
            "<p:style><a:lnRef idx=\"0\"><a:schemeClr val=\"accent1\"/></a:lnRef><a:fillRef idx=\"0\"><a:schemeClr val=\"accent1\"/></a:fillRef>" +
            "<a:effectRef idx=\"0\"><a:schemeClr val=\"accent1\"/></a:effectRef><a:fontRef idx=\"minor\"><a:schemeClr val=\"tx1\"/></a:fontRef></p:style></p:cxnSp>";
        string[] slides = { slide, Shape(2, Xfrm(0, 0, 914400, 914400) + "<a:gradFill><a:gsLst><a:gs pos=\"0\"><a:schemeClr val=\"accent4\"/></a:gs></a:gsLst></a:gradFill>" + RectGeometry) };
        // The master background is a bgRef to accent5, and the colour map sends tx1 to accent6.
        return Presentation(slides, master, "<p:bg><p:bgRef idx=\"1001\"><a:schemeClr val=\"accent5\"/></p:bgRef></p:bg>", layout,
            colorMap: ColorMap.Replace("tx1=\"dk1\"", "tx1=\"accent6\""));
    }

    [Fact]
    public void PlaceholdersInheritTheLayoutsPositionAndTheMastersTextStyles()
    {
        // The placeholder lands on the layout's box, 72,144 and 576 x 288. Its indent of 18, font
        // size 28 and the major font Calibri Light come from inherited styles. after=14 is 50% of
        // 28, and line=42 is 150% of 28.
        Assert.Equal(new[]
        {
            "SetFill eBackground 91,155,213,255",
            "BeginShape x=72 y=144 w=576 h=288 rot=0 flip=00",
            "DrawPath Line closed=1 fill=1 stroke=1 join=0 72,144 648,144 648,432 72,432",
            "BeginTextBody insets=7.2,3.6,7.2,3.6",
            "BeginParagraph eCenter indent=0 left=18 right=0 tab=0 before=12 after=14 line=42",
            "SetFill eText 255,0,0,255",
            "DrawText \"Point\" font=Calibri Light size=28",
            "EndParagraph",
            "EndTextBody",
            "EndShape"
        }, Draw(RulesPresentation()).GetRange(0, 10));
    }

    [Fact]
    public void ShapesTakeTheirStyleThenTheirOwnFillOutlineAndTextColours()
    {
        // The expected calls run as follows. fillRef accent2 gives 237,125,49 first. lnRef idx 3
        // then gives an accent1 outline 1.5 wide with round caps and joins. The shape's own noFill
        // clears the fill, and scene3d adds an e3DRef call with no fill. tx1 resolves to accent6
        // as 112,173,71. The run's 12700 EMU outline is 1 pt, and sz 1000 is 10 pt. The connector
        // is drawn black, 0.75 wide and dashed.
        Assert.Equal(new[]
        {
            "BeginShape x=0 y=0 w=72 h=72 rot=0 flip=00",
            "SetFill eShape 237,125,49,255",
            "SetLine eShape 68,114,196,255 w=1.5 ROUND ROUND eSolid offset=0",
            "SetFill eShape none",
            "DrawPath Line closed=1 fill=1 stroke=1 join=0 0,0 72,0 72,72 0,72",
            "SetFill e3DRef none",
            "BeginTextBody insets=7.2,3.6,7.2,3.6",
            "BeginParagraph eLeft indent=0 left=0 right=0 tab=0 before=0 after=0 line=0",
            "SetFill eText 112,173,71,255",
            "SetLine eTextOutline 237,125,49,255 w=1 BUTT MITER eSolid offset=0",
            "DrawText \"Styled\" font=Calibri size=10 b",
            "EndParagraph",
            "EndTextBody",
            "EndShape",
            "BeginShape x=0 y=0 w=72 h=0 rot=0 flip=00",
            "SetFill eShape none",
            "SetLine eShape 0,0,0,255 w=0.75 BUTT MITER eDash offset=0",
            "DrawPath Line closed=0 fill=0 stroke=1 join=0 0,0 72,0",
            "EndShape",
            "status 0"
        }, Draw(RulesPresentation()).GetRange(10, 20));
        // A ko-KR run asking for +mn-ea falls back to Calibri at size 18.
        Assert.Contains("DrawText \"no Hang font\" font=Calibri size=18",
            Draw(Presentation(new[] { Shape(2, "", "", "<a:p><a:r><a:rPr lang=\"ko-KR\"><a:latin typeface=\"+mn-ea\"/></a:rPr><a:t>no Hang font</a:t></a:r></a:p>") })));
    }

    [Fact]
    public void LaterSlidesFallBackToTheMastersBackgroundAndPastTheLastSlideGive7()
    {
        // Slide index 1 has no background of its own, so it uses the master's bgRef colour. Its
        // gradient fill reports the first stop, accent4, as 255,192,0.
        Assert.Equal(new[] { "SetFill eBackground 91,155,213,255", "BeginShape x=0 y=0 w=72 h=72 rot=0 flip=00", "SetFill eShape 255,192,0,255" },
            Draw(RulesPresentation(), 1).GetRange(0, 3));
        // Asking for index 2 of a two-slide deck draws nothing and returns status 7.
        Assert.Equal(new[] { "status 7" }, Draw(RulesPresentation(), 2));
    }
}
