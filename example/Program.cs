/*
 * Opens the .docx or .pptx named on the command line through the API's function table, prints its
 * page size, has DrawPage draw the chosen page or slide into a painter that prints each call, then
 * releases the API. It exits with 2 on a usage error, 0 when the load and the draw succeed, and 1
 * otherwise.
 */
using System;
using openxmlapi;

/// <summary>Prints a .docx page's or a .pptx slide's size and every painter call: example FILE.docx|FILE.pptx [index]</summary>
internal static unsafe class Program
{
    private static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: example FILE.docx|FILE.pptx [index]");
            return 2;
        }
        // The optional index defaults to 0; int.Parse throws on text that is not an integer.
        int index = args.Length > 1 ? int.Parse(args[1]) : 0;
        IOpenXMLAPI* api = Module1.CreateOpenXMLAPI();
        int status;
        // The fixed block pins the string, so the char pointer stays valid during the load call.
        fixed (char* path = args[0])
        {
            // The test ignores case; every name that does not end in .pptx is loaded as a Word
            // document.
            status = args[0].EndsWith(".pptx", StringComparison.OrdinalIgnoreCase)
                ? api->vtbl->LoadPresentation(api, path)
                : api->vtbl->LoadWordDocument(api, path);
        }
        if (status == 0)
        {
            double width, height;
            // A failed GetPageSize is only printed; status is overwritten by DrawPage, so the exit
            // code follows the draw.
            status = api->vtbl->GetPageSize(api, &width, &height);
            Console.WriteLine(status == 0 ? $"page size: {width} x {height} pt" : $"page size: status {status}");
            XMLDrawingInterface painter = PrintingPainter.Create();
            status = api->vtbl->DrawPage(api, &painter, index);
            Console.WriteLine($"DrawPage({index}): status {status}");
        }
        else
        {
            Console.Error.WriteLine($"cannot open {args[0]}: status {status}");
        }
        // Release runs on both the success and the failure path.
        api->vtbl->Release(api);
        return status == 0 ? 0 : 1;
    }
}
