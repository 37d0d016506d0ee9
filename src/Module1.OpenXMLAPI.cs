using System;
using openxmlapi;

internal partial class Module1
{
    private static readonly unsafe IOpenXMLAPI.Vtbl* openXMLAPITable = CreateOpenXMLAPITable();

    private static unsafe IOpenXMLAPI.Vtbl* CreateOpenXMLAPITable()
    {
        IOpenXMLAPI.Vtbl* table = (IOpenXMLAPI.Vtbl*)System.Runtime.InteropServices.NativeMemory.Alloc((nuint)sizeof(IOpenXMLAPI.Vtbl));
        table->LoadWordDocument = &LoadWordDocument;
        table->LoadPresentation = &LoadPresentation;
        table->GetPageSize = &GetPageSize;
        table->DrawPage = &DrawPage;
        table->Release = &Release;
        return table;
    }

    /// <summary>OpenXMLAPI constructor: the function table and two empty document holders.</summary>
    internal static unsafe OpenXMLAPI* bvp(OpenXMLAPI* t)
    {
        t->@base.vtbl = openXMLAPITable;
        bvy(&t->ppt, null);
        bwc(&t->word, null);
        return t;
    }

    internal static unsafe int LoadWordDocument(IOpenXMLAPI* api, char* path)
    {
        OpenXMLAPI* t = (OpenXMLAPI*)api;
        XMLWordRef document;
        try
        {
            document = new XMLWordRef(new string(path));
        }
        catch (Exception)
        {
            return 1;
        }
        bxc(&t->ppt, null);
        bxd(&t->word, document);
        return 0;
    }

    internal static unsafe int LoadPresentation(IOpenXMLAPI* api, char* path)
    {
        OpenXMLAPI* t = (OpenXMLAPI*)api;
        XMLPptRef document;
        try
        {
            document = new XMLPptRef(new string(path));
        }
        catch (Exception)
        {
            return 1;
        }
        bxd(&t->word, null);
        bxc(&t->ppt, document);
        return 0;
    }

    internal static unsafe int GetPageSize(IOpenXMLAPI* api, double* width, double* height)
    {
        OpenXMLAPI* t = (OpenXMLAPI*)api;
        if (bwt(&t->word))
        {
            return GetPageSizeInPoints(height, width) ? 0 : 26;
        }
        if (bwo(&t->ppt))
        {
            return cfk(height, width) ? 0 : 26;
        }
        return 26;
    }

    internal static unsafe int DrawPage(IOpenXMLAPI* api, XMLDrawingInterface* painter, int index)
    {
        OpenXMLAPI* t = (OpenXMLAPI*)api;
        if (bwt(&t->word))
        {
            return DrawWordPage(painter, index);
        }
        if (bwo(&t->ppt))
        {
            return DrawSlide(bwa(&t->ppt), painter, index);
        }
        return 7;
    }

    internal static unsafe void Release(IOpenXMLAPI* api)
    {
        OpenXMLAPI* t = (OpenXMLAPI*)api;
        bxc(&t->ppt, null);
        bxd(&t->word, null);
        bwq((ed*)&t->ppt);
        bwv((ee*)&t->word);
        delete(t);
    }
}
