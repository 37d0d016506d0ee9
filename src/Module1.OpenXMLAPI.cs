/*
 * Exposes loaded Word or PowerPoint documents to native callers through a function table of static
 * methods. ConstructOpenXMLAPI points an object at the shared table and empties both holders. Each
 * successful load replaces one holder and clears the other, so at most one document is held at a
 * time. GetPageSize and DrawPage check the Word holder before the presentation holder. Release
 * must come last.
 */
using System;
using openxmlapi;

internal partial class Module1
{
    /// <summary>
    /// Built once during static initialisation and shared by every object ConstructOpenXMLAPI sets
    /// up.
    /// </summary>
    private static readonly unsafe IOpenXMLAPI.Vtbl* openXMLAPITable = CreateOpenXMLAPITable();

    private static unsafe IOpenXMLAPI.Vtbl* CreateOpenXMLAPITable()
    {
        // Unmanaged memory keeps the table at a fixed address that native callers can hold.
        IOpenXMLAPI.Vtbl* table = (IOpenXMLAPI.Vtbl*)System.Runtime.InteropServices.NativeMemory.Alloc((nuint)sizeof(IOpenXMLAPI.Vtbl));
        table->LoadWordDocument = &LoadWordDocument;
        table->LoadPresentation = &LoadPresentation;
        table->GetPageSize = &GetPageSize;
        table->DrawPage = &DrawPage;
        table->Release = &Release;
        return table;
    }

    /// <summary>OpenXMLAPI constructor: the function table and two empty document holders.</summary>
    internal static unsafe OpenXMLAPI* ConstructOpenXMLAPI(OpenXMLAPI* t)
    {
        // The table must be in place before any call is made through the interface.
        t->@base.vtbl = openXMLAPITable;
        // Until a load succeeds, both holders are empty, so GetPageSize returns 26 and DrawPage
        // returns 7.
        ConstructHolder(&t->ppt, null);
        ConstructHolder(&t->word, null);
        return t;
    }

    /// <summary>
    /// Returns 0 on success or 1 if opening throws; path is read as a null-terminated UTF-16
    /// string.
    /// </summary>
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
        // Holders change only after the document opens, so a failed load keeps whatever was loaded
        // before.
        ResetHolder(&t->ppt, null);
        ResetHolder(&t->word, document);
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
        ResetHolder(&t->word, null);
        ResetHolder(&t->ppt, document);
        return 0;
    }

    /// <summary>
    /// Returns 0 on success, or 26 when no document is held or the size lookup fails.
    /// </summary>
    internal static unsafe int GetPageSize(IOpenXMLAPI* api, double* width, double* height)
    {
        OpenXMLAPI* t = (OpenXMLAPI*)api;
        if (HoldsReference(&t->word))
        {
            return GetPageSizeInPoints(height, width) ? 0 : 26;
        }
        if (HoldsReference(&t->ppt))
        {
            return GetSlideSizeInPoints(height, width) ? 0 : 26;
        }
        return 26;
    }

    /// <summary>
    /// Only the presentation path passes its held reference on, so DrawSlide can select the slide.
    /// </summary>
    internal static unsafe int DrawPage(IOpenXMLAPI* api, XMLDrawingInterface* painter, int index)
    {
        OpenXMLAPI* t = (OpenXMLAPI*)api;
        if (HoldsReference(&t->word))
        {
            return DrawWordPage(painter, index);
        }
        if (HoldsReference(&t->ppt))
        {
            return DrawSlide(GetHeldReference(&t->ppt), painter, index);
        }
        return 7;
    }

    internal static unsafe void Release(IOpenXMLAPI* api)
    {
        OpenXMLAPI* t = (OpenXMLAPI*)api;
        // The documents are dropped, then the roots are freed, then the object itself, so t is
        // unusable afterwards.
        ResetHolder(&t->ppt, null);
        ResetHolder(&t->word, null);
        FreeRoot((gcroot_XMLPptRef*)&t->ppt);
        FreeRoot((gcroot_XMLWordRef*)&t->word);
        delete(t);
    }
}
