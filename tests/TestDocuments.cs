/*
 * Builds throwaway .docx and .pptx files in the temp folder from XML fragments, then runs the API
 * over them and captures what the printing painter writes. Word and Presentation write each part's
 * XML as UTF-8 through WritePart and always add a theme. They attach an image under the
 * relationship id rIdImg to the Word main part, and to the master, the layout and every slide.
 * Draw and Paint both point the static PrintingPainter.Output at a fresh StringWriter before
 * creating the painter, so the captured lines belong to one call. That shared static is why test
 * parallelization is turned off for the assembly. Draw releases the API and deletes the file
 * whether drawing succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using openxmlapi;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Documents made for the tests from XML text, and the API run over them with the printing painter.</summary>
internal static unsafe class TestDocuments
{
    /// <summary>
    /// Declares every prefix the fragments here and in the tests use, so callers can write w:, a:,
    /// p:, wp:, pic:, wps:, wpg: and mc: elements without xmlns attributes of their own;
    /// mc:Ignorable marks wp14 content as skippable.
    /// </summary>
    public const string Namespaces =
        "xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" " +
        "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" " +
        "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" " +
        "xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\" " +
        "xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" " +
        "xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\" " +
        "xmlns:wps=\"http://schemas.microsoft.com/office/word/2010/wordprocessingShape\" " +
        "xmlns:wpg=\"http://schemas.microsoft.com/office/word/2010/wordprocessingGroup\" " +
        "xmlns:mc=\"http://schemas.openxmlformats.org/markup-compatibility/2006\" " +
        "xmlns:wp14=\"http://schemas.microsoft.com/office/word/2010/wordprocessingDrawing\" mc:Ignorable=\"wp14\"";

    /// <summary>A theme: accent1 4472C4, dk1 from sysClr 000000, lt1 FFFFFF, Calibri Light / Calibri (an extLst after the minor font's fonts), three line styles.</summary>
    public static string Theme(string accent1 = "<a:srgbClr val=\"4472C4\"/>") =>
        $"<a:theme {Namespaces} name=\"T\"><a:themeElements><a:clrScheme name=\"C\">" +
        "<a:dk1><a:sysClr val=\"windowText\" lastClr=\"000000\"/></a:dk1><a:lt1><a:srgbClr val=\"FFFFFF\"/></a:lt1>" +
        "<a:dk2><a:srgbClr val=\"44546A\"/></a:dk2><a:lt2><a:srgbClr val=\"E7E6E6\"/></a:lt2>" +
        $"<a:accent1>{accent1}</a:accent1><a:accent2><a:srgbClr val=\"ED7D31\"/></a:accent2>" +
        "<a:accent3><a:srgbClr val=\"A5A5A5\"/></a:accent3><a:accent4><a:srgbClr val=\"FFC000\"/></a:accent4>" +
        "<a:accent5><a:srgbClr val=\"5B9BD5\"/></a:accent5><a:accent6><a:srgbClr val=\"70AD47\"/></a:accent6>" +
        "<a:hlink><a:srgbClr val=\"0563C1\"/></a:hlink><a:folHlink><a:srgbClr val=\"954F72\"/></a:folHlink></a:clrScheme>" +
        "<a:fontScheme name=\"F\"><a:majorFont><a:latin typeface=\"Calibri Light\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/>" +
        "<a:font script=\"Jpan\" typeface=\"Yu Gothic Light\"/></a:majorFont><a:minorFont><a:latin typeface=\"Calibri\"/>" +
        "<a:ea typeface=\"\"/><a:cs typeface=\"\"/><a:font script=\"Jpan\" typeface=\"Yu Mincho\"/><a:extLst><a:ext uri=\"{X}\"/></a:extLst></a:minorFont></a:fontScheme>" +
        "<a:fmtScheme name=\"S\"><a:fillStyleLst><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:fillStyleLst>" +
        "<a:lnStyleLst><a:ln w=\"6350\"><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:ln>" +
        "<a:ln w=\"12700\"><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:ln>" +
        "<a:ln w=\"19050\" cap=\"rnd\"><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill><a:round/></a:ln></a:lnStyleLst>" +
        "</a:fmtScheme></a:themeElements></a:theme>";

    /// <summary>
    /// Attributes for p:clrMap in the slide master, mapping bg1/tx1/bg2/tx2 to lt1/dk1/lt2/dk2 and
    /// each accent and hyperlink slot to itself; Presentation takes it as its default colorMap.
    /// </summary>
    public const string ColorMap = "bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" " +
        "accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"";

    /// <summary>
    /// Fed to the Word main part and to each slide, while the master and layout get MasterPng and
    /// LayoutPng; since the three arrays differ, a drawn image's bytes show which part's rIdImg was
    /// resolved.
    /// </summary>
    public static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");
    public static readonly byte[] MasterPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAACCAIAAAAW4yFwAAAADklEQVR42mP4z8DAAMQACf4B/56KYE4AAAAASUVORK5CYII=");
    public static readonly byte[] LayoutPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAIAAAACCAIAAAD91JpzAAAAEElEQVR42mP4z8AARAwQCgAf7gP9Y167WwAAAABJRU5ErkJggg==");

    /// <summary>
    /// Copies the bytes into the part through a MemoryStream that is disposed once FeedData
    /// returns.
    /// </summary>
    private static void FeedPng(ImagePart part, byte[] png)
    {
        using (MemoryStream stream = new MemoryStream(png))
        {
            part.FeedData(stream);
        }
    }

    /// <summary>
    /// Replaces the part's content with the UTF-8 bytes of xml: FileMode.Create truncates whatever
    /// the part held, and GetBytes writes no byte-order mark.
    /// </summary>
    public static void WritePart(OpenXmlPart part, string xml)
    {
        using (Stream stream = part.GetStream(FileMode.Create))
        {
            byte[] bytes = Encoding.UTF8.GetBytes(xml);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    /// <summary>
    /// A temp path such as openxmlapi-&lt;32 hex digits&gt;.docx; the GUID's N format leaves out
    /// hyphens, and each call gets its own file.
    /// </summary>
    private static string NewPath(string extension) => Path.Combine(Path.GetTempPath(), "openxmlapi-" + Guid.NewGuid().ToString("N") + extension);

    /// <summary>A .docx: body XML (sectPr included by the caller), optional styles and settings, a theme, and an image as rIdImg.</summary>
    public static string Word(string body, string styles = null, string settings = "<w:clrSchemeMapping " + WordColorMap + "/>", string theme = null)
    {
        string path = NewPath(".docx");
        // Disposing the package at the end of the using block saves every part to path, so the
        // file is complete only after the block exits.
        using (WordprocessingDocument document = WordprocessingDocument.Create(path, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
        {
            MainDocumentPart main = document.AddMainDocumentPart();
            // The body goes in as given; DrawWord in the tests appends LetterSection so the page
            // has a size and margins.
            WritePart(main, $"<w:document {Namespaces}><w:body>{body}</w:body></w:document>");
            // With styles null no StyleDefinitionsPart is written, which a test uses to check the
            // fallbacks when there are no doc defaults.
            if (styles != null)
            {
                WritePart(main.AddNewPart<StyleDefinitionsPart>(), $"<w:styles {Namespaces}>{styles}</w:styles>");
            }
            // Settings default to a w:clrSchemeMapping built from WordColorMap; passing null
            // leaves the settings part out.
            if (settings != null)
            {
                WritePart(main.AddNewPart<DocumentSettingsPart>(), $"<w:settings {Namespaces}>{settings}</w:settings>");
            }
            // A theme part is always added, Theme() with its default accent1 when none is given.
            WritePart(main.AddNewPart<ThemePart>(), theme ?? Theme());
            // Registered as rIdImg so an a:blip with r:embed="rIdImg" in the body resolves to Png.
            FeedPng(main.AddImagePart(ImagePartType.Png, "rIdImg"), Png);
        }
        return path;
    }

    /// <summary>
    /// Word's own slot names for the mapping (light1, dark1, hyperlink and so on), unlike the
    /// lt1/dk1 names in ColorMap.
    /// </summary>
    public const string WordColorMap = "w:bg1=\"light1\" w:t1=\"dark1\" w:bg2=\"light2\" w:t2=\"dark2\" w:accent1=\"accent1\" w:accent2=\"accent2\" " +
        "w:accent3=\"accent3\" w:accent4=\"accent4\" w:accent5=\"accent5\" w:accent6=\"accent6\" w:hyperlink=\"hyperlink\" w:followedHyperlink=\"followedHyperlink\"";

    /// <summary>
    /// A page of 12240 x 15840 twips, 612 x 792 pt at 20 twips per point, with 1440-twip (72 pt)
    /// margins; the left=72 right=72 in the expected paragraph lines come from these margins.
    /// </summary>
    public const string LetterSection = "<w:sectPr><w:pgSz w:w=\"12240\" w:h=\"15840\"/><w:pgMar w:top=\"1440\" w:right=\"1440\" w:bottom=\"1440\" w:left=\"1440\"/></w:sectPr>";

    /// <summary>A .pptx of 720 x 540 pt: a master (shape tree, bg, text styles), one layout, the given slides; an image of its own as rIdImg on each.</summary>
    public static string Presentation(string[] slides, string masterTree = "", string masterBackground = "",
        string layoutTree = "", string textStyles = null, string slideBackground = "", string defaultTextStyle = "", string colorMap = ColorMap)
    {
        string path = NewPath(".pptx");
        using (PresentationDocument document = PresentationDocument.Create(path, DocumentFormat.OpenXml.PresentationDocumentType.Presentation))
        {
            PresentationPart presentation = document.AddPresentationPart();
            // Relationship ids are fixed: the master is rIdM from the presentation, its theme
            // rIdT, its layout rIdL, and the layout links back to the master as rIdM.
            SlideMasterPart master = presentation.AddNewPart<SlideMasterPart>("rIdM");
            WritePart(master.AddNewPart<ThemePart>("rIdT"), Theme());
            SlideLayoutPart layout = master.AddNewPart<SlideLayoutPart>("rIdL");
            layout.AddPart(master, "rIdM");
            // Master, layout and each slide hold their own rIdImg, so the same r:embed value names
            // a different image depending on the part it appears in.
            FeedPng(master.AddImagePart(ImagePartType.Png, "rIdImg"), MasterPng);
            FeedPng(layout.AddImagePart(ImagePartType.Png, "rIdImg"), LayoutPng);
            WritePart(layout, $"<p:sldLayout {Namespaces}><p:cSld><p:spTree>{Tree(layoutTree)}</p:spTree></p:cSld></p:sldLayout>");
            // Without textStyles the master gets title 44 pt, body 28 pt with a 228600 EMU (18 pt)
            // left margin, and other text 18 pt, sizes being in hundredths of a point.
            textStyles = textStyles ?? "<p:titleStyle><a:lvl1pPr><a:defRPr sz=\"4400\"/></a:lvl1pPr></p:titleStyle>" +
                "<p:bodyStyle><a:lvl1pPr marL=\"228600\"><a:defRPr sz=\"2800\"/></a:lvl1pPr></p:bodyStyle>" +
                "<p:otherStyle><a:lvl1pPr><a:defRPr sz=\"1800\"/></a:lvl1pPr></p:otherStyle>";
            // The master lists its one layout with id 2147483649 and carries the colour map and
            // text styles; masterBackground goes before the shape tree inside p:cSld.
            WritePart(master, $"<p:sldMaster {Namespaces}><p:cSld>{masterBackground}<p:spTree>{Tree(masterTree)}</p:spTree></p:cSld>" +
                $"<p:clrMap {colorMap}/><p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rIdL\"/></p:sldLayoutIdLst>" +
                $"<p:txStyles>{textStyles}</p:txStyles></p:sldMaster>");
            StringBuilder slideIds = new StringBuilder();
            for (int i = 0; i < slides.Length; i++)
            {
                // Slide i is the presentation's rIdS{i} and points to the single layout as rIdL;
                // three slides give rIdS0, rIdS1 and rIdS2.
                SlidePart slide = presentation.AddNewPart<SlidePart>("rIdS" + i);
                slide.AddPart(layout, "rIdL");
                FeedPng(slide.AddImagePart(ImagePartType.Png, "rIdImg"), Png);
                // Only the first slide gets slideBackground; later slides have no background
                // element of their own.
                WritePart(slide, $"<p:sld {Namespaces}><p:cSld>{(i == 0 ? slideBackground : "")}<p:spTree>{Tree(slides[i])}</p:spTree></p:cSld></p:sld>");
                // Slide ids count up from 256 in slide order, so the third slide is id 258 with
                // r:id rIdS2.
                slideIds.Append($"<p:sldId id=\"{256 + i}\" r:id=\"rIdS{i}\"/>");
            }
            // Slide size 9144000 x 6858000 EMU is 720 x 540 pt at 12700 EMU per point;
            // defaultTextStyle goes in as given, empty by default.
            WritePart(presentation, $"<p:presentation {Namespaces}><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rIdM\"/></p:sldMasterIdLst>" +
                $"<p:sldIdLst>{slideIds}</p:sldIdLst><p:sldSz cx=\"9144000\" cy=\"6858000\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/>" +
                $"<p:defaultTextStyle>{defaultTextStyle}</p:defaultTextStyle></p:presentation>");
        }
        return path;
    }

    /// <summary>
    /// Prepends the group properties that open every p:spTree, with id 1 and an empty name, ahead
    /// of the given shapes.
    /// </summary>
    private static string Tree(string shapes) =>
        "<p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>" + shapes;

    /// <summary>A p:sp with the given id, placeholder (nvPr content), spPr content, style and text body content.</summary>
    public static string Shape(int id, string spPr, string nvPr = "", string txBody = null, string style = "") =>
        $"<p:sp><p:nvSpPr><p:cNvPr id=\"{id}\" name=\"S{id}\"/><p:cNvSpPr/><p:nvPr>{nvPr}</p:nvPr></p:nvSpPr><p:spPr>{spPr}</p:spPr>{style}" +
        (txBody == null ? "" : $"<p:txBody><a:bodyPr/><a:lstStyle/>{txBody}</p:txBody>") + "</p:sp>";

    /// <summary>
    /// Values are EMU; Xfrm(0, 0, 914400, 457200) is a 72 x 36 pt box at the origin.
    /// </summary>
    public static string Xfrm(long x, long y, long cx, long cy) => $"<a:xfrm><a:off x=\"{x}\" y=\"{y}\"/><a:ext cx=\"{cx}\" cy=\"{cy}\"/></a:xfrm>";

    /// <summary>Loads the file by its extension, then draws page <paramref name="index"/>; the painter's lines, the status last.</summary>
    public static List<string> Draw(string path, int index = 0)
    {
        // The API is an object reached through its vtbl and must be released once, which the
        // finally block does.
        IOpenXMLAPI* api = Module1.CreateOpenXMLAPI();
        try
        {
            Load(api, path);
            StringWriter output = new StringWriter();
            // Output is a static shared by every painter and must be set before Create; the lines
            // collected are this DrawPage call's only while no other test draws at the same time.
            PrintingPainter.Output = output;
            XMLDrawingInterface painter = PrintingPainter.Create();
            // The painter lives on this stack frame and is passed by address, so the pointer is
            // valid only for the duration of DrawPage.
            int status = api->vtbl->DrawPage(api, &painter, index);
            // Splitting on the platform newline with empty entries removed means a trailing
            // newline adds no blank line, and a page that draws nothing gives an empty list.
            List<string> lines = new List<string>(output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
            // The status is always the last line, such as "status 0", so tests compare it along
            // with the painter lines.
            lines.Add("status " + status);
            return lines;
        }
        finally
        {
            // Runs even when loading or drawing throws, so the API is released and the temp file
            // removed in every case.
            api->vtbl->Release(api);
            File.Delete(path);
        }
    }

    /// <summary>
    /// Lets a test call one drawing function directly with the painter's address instead of going
    /// through a loaded document.
    /// </summary>
    public delegate int PaintCall(XMLDrawingInterface* painter);

    /// <summary>Runs one call with the printing painter; its lines.</summary>
    public static List<string> Paint(PaintCall call)
    {
        StringWriter output = new StringWriter();
        PrintingPainter.Output = output;
        XMLDrawingInterface painter = PrintingPainter.Create();
        // The painter is a local, so the pointer handed to call must not be kept after it returns.
        call(&painter);
        // Same splitting as Draw, but no status line is appended.
        return new List<string>(output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    public static int Load(IOpenXMLAPI* api, string path)
    {
        // fixed pins the string so the loader gets a stable pointer to its UTF-16 characters for
        // the length of the call.
        fixed (char* chars = path)
        {
            // Any path not ending in .pptx, .docx included, goes to LoadWordDocument; the loader's
            // return value is passed back.
            return path.EndsWith(".pptx") ? api->vtbl->LoadPresentation(api, chars) : api->vtbl->LoadWordDocument(api, chars);
        }
    }
}
