internal partial class Module1 {
    /// <summary>
    /// Fills the native RGBA record at rgbcolors from a fill reference by handing off to the helper
    /// for whichever colour model the element holds. It returns false when the reference is null or
    /// holds none of the six models handled here; otherwise it returns that helper's result. The U1
    /// marshalling makes the bool a single byte for native callers.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetSlideColorByColorStructure(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.FillReference colorStructure) {
        if ((colorStructure == null)) {
            return false;
        }
        
        // All six candidate children are looked up before any is used, but only the first non-null
        // one in the order below is converted.
        DocumentFormat.OpenXml.Drawing.RgbColorModelHex hexColor;
        DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage percentColor;
        DocumentFormat.OpenXml.Drawing.SchemeColor schemeColor;
        DocumentFormat.OpenXml.Drawing.SystemColor systemColor;
        DocumentFormat.OpenXml.Drawing.PresetColor presetColor;
        DocumentFormat.OpenXml.Drawing.HslColor hslColor;
        hexColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>();
        percentColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage>();
        schemeColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SchemeColor>();
        systemColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SystemColor>();
        presetColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetColor>();
        hslColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.HslColor>();
        // Priority is hex RGB, then percentage RGB, scheme, system, preset and HSL. An element
        // carrying both a hex and a scheme child therefore resolves through the hex value, and the
        // scheme child is ignored.
        if ((hexColor != null)) {
            return GetSlideRgbHexColor(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return GetScRgbColor(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return GetSlideSchemeColor(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return GetSlideSystemColor(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return GetSlidePresetColor(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return GetHslColor(rgbcolors, hslColor);
        }
        
        // Reached when the reference has none of the six colour children, so rgbcolors is not
        // passed to any helper on this path.
        return false;
    }
    
    /// <summary>
    /// Same resolution as the fill-reference overload, applied to an effect reference. Null input
    /// or no recognised colour child gives false; otherwise the first model found in the fixed
    /// order is converted into rgbcolors.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetSlideColorByColorStructure(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.EffectReference colorStructure) {
        if ((colorStructure == null)) {
            return false;
        }
        
        DocumentFormat.OpenXml.Drawing.RgbColorModelHex hexColor;
        DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage percentColor;
        DocumentFormat.OpenXml.Drawing.SchemeColor schemeColor;
        DocumentFormat.OpenXml.Drawing.SystemColor systemColor;
        DocumentFormat.OpenXml.Drawing.PresetColor presetColor;
        DocumentFormat.OpenXml.Drawing.HslColor hslColor;
        hexColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>();
        percentColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage>();
        schemeColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SchemeColor>();
        systemColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SystemColor>();
        presetColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetColor>();
        hslColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.HslColor>();
        // This order is identical across the overloads, so the same colour XML yields the same
        // colour whichever reference kind carries it.
        if ((hexColor != null)) {
            return GetSlideRgbHexColor(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return GetScRgbColor(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return GetSlideSchemeColor(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return GetSlideSystemColor(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return GetSlidePresetColor(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return GetHslColor(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    /// <summary>
    /// Font-reference overload of the same lookup. Only the reference's colour child decides the
    /// result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetSlideColorByColorStructure(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.FontReference colorStructure) {
        if ((colorStructure == null)) {
            return false;
        }
        
        DocumentFormat.OpenXml.Drawing.RgbColorModelHex hexColor;
        DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage percentColor;
        DocumentFormat.OpenXml.Drawing.SchemeColor schemeColor;
        DocumentFormat.OpenXml.Drawing.SystemColor systemColor;
        DocumentFormat.OpenXml.Drawing.PresetColor presetColor;
        DocumentFormat.OpenXml.Drawing.HslColor hslColor;
        hexColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>();
        percentColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage>();
        schemeColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SchemeColor>();
        systemColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SystemColor>();
        presetColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetColor>();
        hslColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.HslColor>();
        // Hex is tried first and HSL last, so a reference whose only child is HSL passes five null
        // checks before it is converted.
        if ((hexColor != null)) {
            return GetSlideRgbHexColor(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return GetScRgbColor(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return GetSlideSchemeColor(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return GetSlideSystemColor(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return GetSlidePresetColor(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return GetHslColor(rgbcolors, hslColor);
        }
        
        // false here means the font reference exists but names no colour in any of the six models
        // above.
        return false;
    }
    
    /// <summary>
    /// Picks a typeface for a language from the supplemental fonts of a minor theme font. The
    /// language is first mapped to a script name, then the SupplementalFont children are walked in
    /// document order, and the first whose Script equals that name supplies des. When nothing
    /// matches, des keeps whatever the caller put in it, so the caller's preset value acts as the
    /// fallback.
    /// </summary>
    internal static void GetSlideSupplementalFont(DocumentFormat.OpenXml.Drawing.MinorFont fontContainer, string src, ref string des) {
        string scriptName = GetSlideScriptFromLanguage(src);
        DocumentFormat.OpenXml.Drawing.SupplementalFont font;
        font = fontContainer.GetFirstChild<DocumentFormat.OpenXml.Drawing.SupplementalFont>();
        // The loop steps only between SupplementalFont siblings and skips other element kinds in
        // between. A container with no supplemental fonts leaves des untouched.
        while ((font != null)) {
            // This is ordinal, case-sensitive string equality, so the script name from the
            // language mapping must match the attribute text exactly.
            if ((scriptName == font.Script.Value)) {
                des = font.Typeface.Value;
                // Returning on the first match means a later entry for the same script is never
                // consulted.
                return;
            }
            
            font = font.NextSibling<DocumentFormat.OpenXml.Drawing.SupplementalFont>();
        }
    }
    
    /// <summary>
    /// Maps a theme font reference name to a concrete typeface using a major theme font, and
    /// returns "Calibri" whenever it cannot resolve one. fontName is tested with EndsWith, so it
    /// must not be null. lang may be null, which only disables the east Asian branch.
    /// </summary>
    internal static string ResolveThemeFontName(DocumentFormat.OpenXml.Drawing.MajorFont Font, string fontName, string lang) {
        string eastAsianFont = "";
        // A missing theme font short-circuits every suffix check.
        if ((Font == null)) {
            return "Calibri";
        }
        
        // A name such as "+mj-lt" ends in "-lt" and takes the Latin typeface. If the theme has no
        // latin element, the result is "Calibri" and the "-ea" test is never reached.
        if (fontName.EndsWith("-lt")) {
            DocumentFormat.OpenXml.Drawing.LatinFont latinFont = Font.LatinFont;
            if ((latinFont != null)) {
                return latinFont.Typeface;
            }
            
            return "Calibri";
        }
        
        // The east Asian branch resolves through GetSlideMinorThemeFont keyed by lang; Font
        // matters here only through the earlier null check. Because of short-circuiting,
        // GetSlideMinorThemeFont is not called when the suffix differs or lang is null.
        if ((fontName.EndsWith("-ea") && ((lang != null) && GetSlideMinorThemeFont(lang, ref eastAsianFont)))) {
            return eastAsianFont;
        }
        
        // Any other suffix, and an "-ea" lookup that fails, ends here.
        return "Calibri";
    }
    
    /// <summary>
    /// Minor-font counterpart of the overload above with identical branching: a null font, an
    /// unmatched suffix or a failed east Asian lookup all give "Calibri".
    /// </summary>
    internal static string ResolveThemeFontName(DocumentFormat.OpenXml.Drawing.MinorFont Font, string fontName, string lang) {
        string eastAsianFont = "";
        if ((Font == null)) {
            return "Calibri";
        }
        
        // For a name like "+mn-lt" the latin typeface is returned exactly as the theme stores it.
        if (fontName.EndsWith("-lt")) {
            DocumentFormat.OpenXml.Drawing.LatinFont latinFont = Font.LatinFont;
            if ((latinFont != null)) {
                return latinFont.Typeface;
            }
            
            return "Calibri";
        }
        
        // eastAsianFont starts as an empty string and is returned only after
        // GetSlideMinorThemeFont reports success, so a failed lookup falls through to "Calibri"
        // instead.
        if ((fontName.EndsWith("-ea") && ((lang != null) && GetSlideMinorThemeFont(lang, ref eastAsianFont)))) {
            return eastAsianFont;
        }
        
        return "Calibri";
    }
    
    /// <summary>
    /// Background-style-reference overload of the colour lookup. It has the same null handling, the
    /// same six colour models and the same priority order as the drawing reference overloads.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetSlideColorByColorStructure(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Presentation.BackgroundStyleReference colorStructure) {
        if ((colorStructure == null)) {
            return false;
        }
        
        DocumentFormat.OpenXml.Drawing.RgbColorModelHex hexColor;
        DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage percentColor;
        DocumentFormat.OpenXml.Drawing.SchemeColor schemeColor;
        DocumentFormat.OpenXml.Drawing.SystemColor systemColor;
        DocumentFormat.OpenXml.Drawing.PresetColor presetColor;
        DocumentFormat.OpenXml.Drawing.HslColor hslColor;
        hexColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>();
        percentColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage>();
        schemeColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SchemeColor>();
        systemColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SystemColor>();
        presetColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetColor>();
        hslColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.HslColor>();
        // A hex child wins over every other model present on the same element.
        if ((hexColor != null)) {
            return GetSlideRgbHexColor(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return GetScRgbColor(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return GetSlideSchemeColor(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return GetSlideSystemColor(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return GetSlidePresetColor(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return GetHslColor(rgbcolors, hslColor);
        }
        
        // The caller receives false and keeps whatever colour it already holds in rgbcolors.
        return false;
    }
    
    /// <summary>
    /// Forward, Move and the AddressOf overloads each return their pointer argument unchanged, so
    /// calling them neither copies nor relocates the pointee.
    /// </summary>
    internal static unsafe std.basic_string_char* Forward(std.basic_string_char* _Arg) {
        return _Arg;
    }
    
    internal static unsafe byte* AddressOf(byte* _Val) {
        return _Val;
    }
    
    internal static unsafe byte* Move(byte* _Arg) {
        return _Arg;
    }
    
    /// <summary>
    /// Stores one byte from _Val into the slot at _Ptr. A null _Ptr skips the store but still
    /// counts as success. The flag becomes true only after the store completes, so the finally
    /// block calls delete on the slot only when an exception escapes the store; on a normal return
    /// nothing is released.
    /// </summary>
    internal static unsafe void csq(std.ef* _Al, byte* _Ptr, byte* _Val) {
        byte* place;
        // place keeps the target address so that the cleanup in finally has it.
        place = _Ptr;
        var constructed = false;
        try {
            if ((_Ptr != null)) {
                *(_Ptr) = *(_Val);
            }
            
            constructed = true;
        }
        finally {
            // The check sits in finally rather than in a catch, so any exception keeps propagating
            // after the cleanup runs.
            if ((constructed == false)) {
                delete(place, _Ptr);
            }
        }
    }
    
    internal static unsafe openxmlapi.XMLPoint* AddressOf(openxmlapi.XMLPoint* _Val) {
        return _Val;
    }
    
    internal static unsafe openxmlapi.XMLGradientStop* AddressOf(openxmlapi.XMLGradientStop* _Val) {
        return _Val;
    }
    
    /// <summary>
    /// Same guarded store as csq, for a slot holding a char pointer. The pointer value is copied,
    /// not the characters it points at, and delete runs only if the store throws.
    /// </summary>
    internal static unsafe void ConstructGuarded(std.dr* _Al, char* * _Ptr, char* * _Val) {
        char* * place;
        place = _Ptr;
        var constructed = false;
        try {
            if ((_Ptr != null)) {
                *(_Ptr) = *(_Val);
            }
            
            constructed = true;
        }
        finally {
            if ((constructed == false)) {
                delete(place, _Ptr);
            }
        }
    }
    
    /// <summary>
    /// Destroying a slot that holds a plain char pointer does nothing, so the characters it points
    /// at are not freed by this call.
    /// </summary>
    internal static unsafe void Destroy(std.dr* _Al, char* * _Ptr) {
    }
    
    internal static unsafe char* AddressOf(char* _Val) {
        return _Val;
    }
    
    /// <summary>
    /// Returns without touching any XMLPoint in the range.
    /// </summary>
    internal static unsafe void DestroyRange(openxmlapi.XMLPoint* _First, openxmlapi.XMLPoint* _Last, std.ej* _Al) {
    }
    
    /// <summary>
    /// Returns without touching any byte in the range.
    /// </summary>
    internal static unsafe void DestroyRange(byte* _First, byte* _Last, std.ef* _Al) {
    }
    
    /// <summary>
    /// Reinterprets the pair's address as its string key. This holds only while the string is laid
    /// out at offset zero of the pair, with the double after it.
    /// </summary>
    internal static unsafe std.basic_string_char* GetKey(std.pair_string_double* _Val) {
        return ((std.basic_string_char*)(_Val));
    }
    
    internal static unsafe std.tree_node_string_double* * AddressOf(std.tree_node_string_double* * _Val) {
        return _Val;
    }
    
    /// <summary>
    /// Destroying a slot that holds a tree node pointer does nothing to the node itself.
    /// </summary>
    internal static unsafe void Destroy(std.jb* _Al, std.tree_node_string_double* * _Ptr) {
    }
    
    internal static unsafe std.pair_string_double* AddressOf(std.pair_string_double* _Val) {
        return _Val;
    }
    
    /// <summary>
    /// Allocates raw storage for _Count XMLPoint values at 16 bytes each; for example, 5 points
    /// request an 80-byte block. A zero count returns null without touching the heap.
    /// </summary>
    internal static unsafe openxmlapi.XMLPoint* Allocate(ulong _Count, openxmlapi.XMLPoint* hint) {
        void* block = null;
        if ((_Count != 0)) {
            // 1152921504606846975 is the largest count whose product with 16 still fits in a
            // ulong, so the multiplication below cannot wrap. Larger counts go to ThrowBadAlloc,
            // and null comes back only if that call returns.
            if ((1152921504606846975 < _Count)) {
                ThrowBadAlloc();
                return null;
            }
            
            block = @new((_Count * 16));
            // A null block from @new is also routed through ThrowBadAlloc, so a nonzero count
            // yields null only if ThrowBadAlloc returns.
            if ((block == null)) {
                ThrowBadAlloc();
                return null;
            }
        }
        
        return ((openxmlapi.XMLPoint*)(block));
    }
    
    /// <summary>
    /// Exchanges the two signed bytes through a temporary. Passing the same address for both leaves
    /// the value unchanged.
    /// </summary>
    internal static unsafe void Swap(sbyte* _Left, sbyte* _Right) {
        sbyte temp;
        temp = *(_Left);
        *(_Left) = *(_Right);
        *(_Right) = temp;
    }
    
    /// <summary>
    /// Only the string at the start of the pair is released, through FreeString; the double that
    /// follows it is left as is.
    /// </summary>
    internal static unsafe void Destroy(std.jb* _Al, std.pair_string_double* _Ptr) {
        FreeString(((std.basic_string_char*)(_Ptr)), true, 0);
    }
    
    /// <summary>
    /// Returns without touching any gradient stop in the range.
    /// </summary>
    internal static unsafe void DestroyRange(openxmlapi.XMLGradientStop* _First, openxmlapi.XMLGradientStop* _Last, std.ip* _Al) {
    }
    
    internal static unsafe byte* Allocate(ulong _Count, byte* hint) {
        void* block = null;
        if ((_Count != 0)) {
            if ((ulong.MaxValue < _Count)) {
                ThrowBadAlloc();
                return null;
            }
            
            block = @new(_Count);
            if ((block == null)) {
                ThrowBadAlloc();
                return null;
            }
        }
        
        return ((byte*)(block));
    }
    
    /// <summary>
    /// Uses the same scheme as the XMLPoint allocator at 16 bytes per gradient stop, so 3 stops
    /// request 48 bytes. The same count ceiling keeps the byte total inside a ulong.
    /// </summary>
    internal static unsafe openxmlapi.XMLGradientStop* Allocate(ulong _Count, openxmlapi.XMLGradientStop* hint) {
        void* block = null;
        if ((_Count != 0)) {
            if ((1152921504606846975 < _Count)) {
                ThrowBadAlloc();
                return null;
            }
            
            block = @new((_Count * 16));
            if ((block == null)) {
                ThrowBadAlloc();
                return null;
            }
        }
        
        return ((openxmlapi.XMLGradientStop*)(block));
    }
    
    /// <summary>
    /// Allocates _Count UTF-16 chars at 2 bytes each, so 10 chars request 20 bytes. A zero count
    /// returns null.
    /// </summary>
    internal static unsafe char* Allocate(ulong _Count, char* hint) {
        void* block = null;
        if ((_Count != 0)) {
            // 9223372036854775807 is the largest count whose doubling still fits in a ulong, so
            // the product below cannot wrap.
            if ((9223372036854775807 < _Count)) {
                ThrowBadAlloc();
                return null;
            }
            
            block = @new((_Count * 2));
            if ((block == null)) {
                ThrowBadAlloc();
                return null;
            }
        }
        
        return ((char*)(block));
    }
    
    /// <summary>
    /// Guarded store for a slot holding a tree node pointer. The pointer is copied from _Val, and
    /// delete on the slot runs only when that store throws.
    /// </summary>
    internal static unsafe void ConstructGuarded(std.jb* _Al, std.tree_node_string_double* * _Ptr, std.tree_node_string_double* * _Val) {
        std.tree_node_string_double* * place;
        place = _Ptr;
        var constructed = false;
        try {
            if ((_Ptr != null)) {
                *(_Ptr) = *(_Val);
            }
            
            constructed = true;
        }
        finally {
            if ((constructed == false)) {
                delete(place, _Ptr);
            }
        }
    }
    
    /// <summary>
    /// Allocates _Count tree nodes at 72 bytes each, so 2 nodes request 144 bytes. A zero count
    /// returns null without allocating.
    /// </summary>
    internal static unsafe std.tree_node_string_double* Allocate(ulong _Count, std.tree_node_string_double* hint) {
        void* block = null;
        if ((_Count != 0)) {
            // 256204778801521550 is the largest count whose product with 72 stays within a ulong.
            // Larger counts are sent to ThrowBadAlloc before any multiplication.
            if ((256204778801521550 < _Count)) {
                ThrowBadAlloc();
                return null;
            }
            
            block = @new((_Count * 72));
            if ((block == null)) {
                ThrowBadAlloc();
                return null;
            }
        }
        
        return ((std.tree_node_string_double*)(block));
    }
    
    /// <summary>
    /// Releases the vector by passing it to FreeVector; no per-element step runs here.
    /// </summary>
    internal static unsafe void DestroyVector(std.vector_XMLGradientStop* t) {
        FreeVector(t);
    }
    
    /// <summary>
    /// Reads the vector's first pointer-sized field as the element base and offsets it by _Pos
    /// elements. With 16-byte stops, position 3 lies 48 bytes past the base. No bounds check is
    /// made, so _Pos must be below the vector's element count.
    /// </summary>
    internal static unsafe openxmlapi.XMLGradientStop* ElementAt(std.vector_XMLGradientStop* t, ulong _Pos) {
        return *((openxmlapi.XMLGradientStop**)(t)) + _Pos;
    }
    
    /// <summary>
    /// Returns its second argument, x.
    /// </summary>
    internal static unsafe std.di* cue(std.di* t, std.di* x) {
        return x;
    }
    
    /// <summary>
    /// Returns its first argument, t.
    /// </summary>
    internal static unsafe std.di* bwz(std.di* t, std.dg* _Right) {
        return t;
    }
    
    /// <summary>
    /// Returns its first argument, t.
    /// </summary>
    internal static unsafe std.dg* cuh(std.dg* t, std.dg* _Al) {
        return t;
    }
    
    /// <summary>
    /// Returns its second argument, x.
    /// </summary>
    internal static unsafe std.dg* cuj(std.dg* t, std.dg* x) {
        return x;
    }
    
    /// <summary>
    /// Returns the tag pointer it was given.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* cum(std.random_access_iterator_tag* t, std.vector_iterator_XMLPoint* A_0) {
        return t;
    }
    
    /// <summary>
    /// Converts the theme's accent 1 slot into rgbcolors using the same six-model priority as the
    /// reference overloads. It returns false for a null slot or a slot with no recognised colour
    /// child.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetSlideThemeSlotColor(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.Accent1Color colorStructure) {
        if ((colorStructure == null)) {
            return false;
        }
        
        DocumentFormat.OpenXml.Drawing.RgbColorModelHex hexColor;
        DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage percentColor;
        DocumentFormat.OpenXml.Drawing.SchemeColor schemeColor;
        DocumentFormat.OpenXml.Drawing.SystemColor systemColor;
        DocumentFormat.OpenXml.Drawing.PresetColor presetColor;
        DocumentFormat.OpenXml.Drawing.HslColor hslColor;
        hexColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>();
        percentColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage>();
        schemeColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SchemeColor>();
        systemColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SystemColor>();
        presetColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetColor>();
        hslColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.HslColor>();
        // Hex comes first; a slot defined by a system colour is reached only when the hex,
        // percentage and scheme children are all absent.
        if ((hexColor != null)) {
            return GetSlideRgbHexColor(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return GetScRgbColor(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return GetSlideSchemeColor(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return GetSlideSystemColor(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return GetSlidePresetColor(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return GetHslColor(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    /// <summary>
    /// Accent 2 variant: it returns the converting helper's result, or false for a null slot or an
    /// unrecognised model.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetSlideThemeSlotColor(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.Accent2Color colorStructure) {
        if ((colorStructure == null)) {
            return false;
        }
        
        DocumentFormat.OpenXml.Drawing.RgbColorModelHex hexColor;
        DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage percentColor;
        DocumentFormat.OpenXml.Drawing.SchemeColor schemeColor;
        DocumentFormat.OpenXml.Drawing.SystemColor systemColor;
        DocumentFormat.OpenXml.Drawing.PresetColor presetColor;
        DocumentFormat.OpenXml.Drawing.HslColor hslColor;
        hexColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>();
        percentColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage>();
        schemeColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SchemeColor>();
        systemColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SystemColor>();
        presetColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetColor>();
        hslColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.HslColor>();
        // Each branch returns immediately, so reordering these checks would change which colour
        // wins when a slot carries more than one child.
        if ((hexColor != null)) {
            return GetSlideRgbHexColor(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return GetScRgbColor(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return GetSlideSchemeColor(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return GetSlideSystemColor(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return GetSlidePresetColor(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return GetHslColor(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    /// <summary>
    /// Accent 3 variant of the same lookup, with the same null and fallback behaviour.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetSlideThemeSlotColor(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.Accent3Color colorStructure) {
        if ((colorStructure == null)) {
            return false;
        }
        
        DocumentFormat.OpenXml.Drawing.RgbColorModelHex hexColor;
        DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage percentColor;
        DocumentFormat.OpenXml.Drawing.SchemeColor schemeColor;
        DocumentFormat.OpenXml.Drawing.SystemColor systemColor;
        DocumentFormat.OpenXml.Drawing.PresetColor presetColor;
        DocumentFormat.OpenXml.Drawing.HslColor hslColor;
        hexColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>();
        percentColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage>();
        schemeColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SchemeColor>();
        systemColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SystemColor>();
        presetColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetColor>();
        hslColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.HslColor>();
        if ((hexColor != null)) {
            return GetSlideRgbHexColor(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return GetScRgbColor(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return GetSlideSchemeColor(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return GetSlideSystemColor(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return GetSlidePresetColor(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return GetHslColor(rgbcolors, hslColor);
        }
        
        // Reached only when the slot holds none of the six children; rgbcolors is not passed to
        // any helper.
        return false;
    }
    
    /// <summary>
    /// Accent 4 variant. Every child lookup happens up front, even though at most one of them feeds
    /// the result.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetSlideThemeSlotColor(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.Accent4Color colorStructure) {
        if ((colorStructure == null)) {
            return false;
        }
        
        DocumentFormat.OpenXml.Drawing.RgbColorModelHex hexColor;
        DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage percentColor;
        DocumentFormat.OpenXml.Drawing.SchemeColor schemeColor;
        DocumentFormat.OpenXml.Drawing.SystemColor systemColor;
        DocumentFormat.OpenXml.Drawing.PresetColor presetColor;
        DocumentFormat.OpenXml.Drawing.HslColor hslColor;
        hexColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>();
        percentColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage>();
        schemeColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SchemeColor>();
        systemColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SystemColor>();
        presetColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetColor>();
        hslColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.HslColor>();
        if ((hexColor != null)) {
            return GetSlideRgbHexColor(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return GetScRgbColor(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return GetSlideSchemeColor(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return GetSlideSystemColor(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return GetSlidePresetColor(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return GetHslColor(rgbcolors, hslColor);
        }
        
        // false tells the caller the accent 4 slot had no colour this code can convert.
        return false;
    }
    
    /// <summary>
    /// Accent 5 variant with the same priority order and null handling.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetSlideThemeSlotColor(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.Accent5Color colorStructure) {
        if ((colorStructure == null)) {
            return false;
        }
        
        DocumentFormat.OpenXml.Drawing.RgbColorModelHex hexColor;
        DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage percentColor;
        DocumentFormat.OpenXml.Drawing.SchemeColor schemeColor;
        DocumentFormat.OpenXml.Drawing.SystemColor systemColor;
        DocumentFormat.OpenXml.Drawing.PresetColor presetColor;
        DocumentFormat.OpenXml.Drawing.HslColor hslColor;
        hexColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>();
        percentColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage>();
        schemeColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SchemeColor>();
        systemColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SystemColor>();
        presetColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetColor>();
        hslColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.HslColor>();
        // A hex child takes precedence over any other colour model in the slot.
        if ((hexColor != null)) {
            return GetSlideRgbHexColor(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return GetScRgbColor(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return GetSlideSchemeColor(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return GetSlideSystemColor(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return GetSlidePresetColor(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return GetHslColor(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    /// <summary>
    /// Accent 6 variant, identical in order and fallback to the other accent overloads.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool GetSlideThemeSlotColor(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.Accent6Color colorStructure) {
        if ((colorStructure == null)) {
            return false;
        }
        
        DocumentFormat.OpenXml.Drawing.RgbColorModelHex hexColor;
        DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage percentColor;
        DocumentFormat.OpenXml.Drawing.SchemeColor schemeColor;
        DocumentFormat.OpenXml.Drawing.SystemColor systemColor;
        DocumentFormat.OpenXml.Drawing.PresetColor presetColor;
        DocumentFormat.OpenXml.Drawing.HslColor hslColor;
        hexColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>();
        percentColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.RgbColorModelPercentage>();
        schemeColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SchemeColor>();
        systemColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.SystemColor>();
        presetColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.PresetColor>();
        hslColor = colorStructure.GetFirstChild<DocumentFormat.OpenXml.Drawing.HslColor>();
        if ((hexColor != null)) {
            return GetSlideRgbHexColor(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return GetScRgbColor(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return GetSlideSchemeColor(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return GetSlideSystemColor(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return GetSlidePresetColor(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return GetHslColor(rgbcolors, hslColor);
        }
        
        // Falls through to false when the accent 6 slot carries no recognised colour child.
        return false;
    }
}
