/*
 * Runs the public function-table API end to end: it creates the API object, loads a generated
 * document, asks for the page size and releases it. It checks both the sizes in points and the
 * status codes for a missing file and for a section with no page size.
 */
using openxmlapi;
using Xunit;

public unsafe class ApiTests
{
    /// <summary>
    /// The page size is requested only when loading returned 0. Release runs and the temporary file
    /// is deleted even when a step fails.
    /// </summary>
    private static int GetPageSize(string path, out double width, out double height)
    {
        IOpenXMLAPI* api = Module1.CreateOpenXMLAPI();
        try
        {
            int status = TestDocuments.Load(api, path);
            double w = 0.0, h = 0.0;
            if (status == 0)
            {
                status = api->vtbl->GetPageSize(api, &w, &h);
            }
            width = w;
            height = h;
            return status;
        }
        finally
        {
            api->vtbl->Release(api);
            System.IO.File.Delete(path);
        }
    }

    [Fact]
    public void OpensDocumentsAndReportsTheirPageSizeInPoints()
    {
        // The LetterSection document comes out as 612 x 792 points, and the default slide comes
        // out as 720 x 540 points.
        Assert.Equal(0, GetPageSize(TestDocuments.Word("<w:p/>" + TestDocuments.LetterSection), out double width, out double height));
        Assert.Equal((612.0, 792.0), (width, height));
        Assert.Equal(0, GetPageSize(TestDocuments.Presentation(new[] { "" }), out width, out height));
        Assert.Equal((720.0, 540.0), (width, height));
    }

    [Fact]
    public void ReportsMissingFilesAndMissingPageSizes()
    {
        Assert.Equal(1, GetPageSize(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "openxmlapi-missing.docx"), out _, out _));
        // A body with no section page size returns 26, while a missing file returns 1.
        Assert.Equal(26, GetPageSize(TestDocuments.Word("<w:p/>"), out _, out _));
    }
}
