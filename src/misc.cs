internal partial class Module1 {
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool crs(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.FillReference colorStructure) {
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
            return ceq(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return cer(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return cep(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return cen(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return ceh(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return cej(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool crt(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.EffectReference colorStructure) {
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
            return ceq(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return cer(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return cep(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return cen(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return ceh(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return cej(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cru(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.FontReference colorStructure) {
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
            return ceq(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return cer(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return cep(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return cen(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return ceh(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return cej(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    internal static void cry(DocumentFormat.OpenXml.Drawing.MinorFont fontContainer, string src, ref string des) {
        string scriptName = cgs(src);
        DocumentFormat.OpenXml.Drawing.SupplementalFont font;
        font = fontContainer.GetFirstChild<DocumentFormat.OpenXml.Drawing.SupplementalFont>();
        while ((font != null)) {
            if ((scriptName == font.Script.Value)) {
                des = font.Typeface.Value;
                return;
            }
            
            font = ((DocumentFormat.OpenXml.Drawing.SupplementalFont)(font.NextSibling()));
        }
    }
    
    internal static string crz(DocumentFormat.OpenXml.Drawing.MajorFont Font, string fontName, string lang) {
        string eastAsianFont = null;
        if ((Font == null)) {
            return "Calibri";
        }
        
        if (fontName.EndsWith("-lt")) {
            DocumentFormat.OpenXml.Drawing.LatinFont latinFont = Font.LatinFont;
            if ((latinFont != null)) {
                return latinFont.Typeface;
            }
            
            return "Calibri";
        }
        
        if ((fontName.EndsWith("-ea") && ((lang != null) && cgt(lang, ref eastAsianFont)))) {
            return eastAsianFont;
        }
        
        return "Calibri";
    }
    
    internal static string csa(DocumentFormat.OpenXml.Drawing.MinorFont Font, string fontName, string lang) {
        string eastAsianFont = null;
        if ((Font == null)) {
            return "Calibri";
        }
        
        if (fontName.EndsWith("-lt")) {
            DocumentFormat.OpenXml.Drawing.LatinFont latinFont = Font.LatinFont;
            if ((latinFont != null)) {
                return latinFont.Typeface;
            }
            
            return "Calibri";
        }
        
        if ((fontName.EndsWith("-ea") && ((lang != null) && cgt(lang, ref eastAsianFont)))) {
            return eastAsianFont;
        }
        
        return "Calibri";
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool csl(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Presentation.BackgroundStyleReference colorStructure) {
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
            return ceq(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return cer(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return cep(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return cen(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return ceh(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return cej(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    internal static unsafe std.bj* csn(std.bj* _Arg) {
        return _Arg;
    }
    
    internal static unsafe byte* cso(byte* _Val) {
        return _Val;
    }
    
    internal static unsafe byte* csp(byte* _Arg) {
        return _Arg;
    }
    
    internal static unsafe void csq(std.ef* _Al, byte* _Ptr, byte* _Val) {
        byte* place;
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
    
    internal static unsafe openxmlapi.XMLPoint* css(openxmlapi.XMLPoint* _Val) {
        return _Val;
    }
    
    internal static unsafe openxmlapi.XMLGradientStop* csx(openxmlapi.XMLGradientStop* _Val) {
        return _Val;
    }
    
    internal static unsafe void cta(std.dr* _Al, char* * _Ptr, char* * _Val) {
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
    
    internal static unsafe void ctb(std.dr* _Al, char* * _Ptr) {
    }
    
    internal static unsafe char* ctc(char* _Val) {
        return _Val;
    }
    
    internal static unsafe void ctd(openxmlapi.XMLPoint* _First, openxmlapi.XMLPoint* _Last, std.ej* _Al) {
    }
    
    internal static unsafe void ctf(byte* _First, byte* _Last, std.ef* _Al) {
    }
    
    internal static unsafe std.bj* cti(std.it* _Val) {
        return ((std.bj*)(_Val));
    }
    
    internal static unsafe std.ij* * ctj(std.ij* * _Val) {
        return _Val;
    }
    
    internal static unsafe void ctk(std.jb* _Al, std.ij* * _Ptr) {
    }
    
    internal static unsafe std.it* ctn(std.it* _Val) {
        return _Val;
    }
    
    internal static unsafe openxmlapi.XMLPoint* cto(ulong _Count, openxmlapi.XMLPoint* hint) {
        void* block = null;
        if ((_Count != 0)) {
            if ((1152921504606846975 < _Count)) {
                dox();
                return null;
            }
            
            block = @new((_Count * 16));
            if ((block == null)) {
                dox();
                return null;
            }
        }
        
        return ((openxmlapi.XMLPoint*)(block));
    }
    
    internal static unsafe void ctp(sbyte* _Left, sbyte* _Right) {
        sbyte temp;
        temp = *(_Left);
        *(_Left) = *(_Right);
        *(_Right) = temp;
    }
    
    internal static unsafe void ctq(std.jb* _Al, std.it* _Ptr) {
        bwi(((std.bj*)(_Ptr)), true, 0);
    }
    
    internal static unsafe void ctr(openxmlapi.XMLGradientStop* _First, openxmlapi.XMLGradientStop* _Last, std.ip* _Al) {
    }
    
    internal static unsafe byte* cts(ulong _Count, byte* hint) {
        void* block = null;
        if ((_Count != 0)) {
            if ((ulong.MaxValue < _Count)) {
                dox();
                return null;
            }
            
            block = @new(_Count);
            if ((block == null)) {
                dox();
                return null;
            }
        }
        
        return ((byte*)(block));
    }
    
    internal static unsafe openxmlapi.XMLGradientStop* ctt(ulong _Count, openxmlapi.XMLGradientStop* hint) {
        void* block = null;
        if ((_Count != 0)) {
            if ((1152921504606846975 < _Count)) {
                dox();
                return null;
            }
            
            block = @new((_Count * 16));
            if ((block == null)) {
                dox();
                return null;
            }
        }
        
        return ((openxmlapi.XMLGradientStop*)(block));
    }
    
    internal static unsafe char* ctu(ulong _Count, char* hint) {
        void* block = null;
        if ((_Count != 0)) {
            if ((9223372036854775807 < _Count)) {
                dox();
                return null;
            }
            
            block = @new((_Count * 2));
            if ((block == null)) {
                dox();
                return null;
            }
        }
        
        return ((char*)(block));
    }
    
    internal static unsafe void ctv(std.jb* _Al, std.ij* * _Ptr, std.ij* * _Val) {
        std.ij* * place;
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
    
    internal static unsafe std.ij* ctw(ulong _Count, std.ij* hint) {
        void* block = null;
        if ((_Count != 0)) {
            if ((256204778801521550 < _Count)) {
                dox();
                return null;
            }
            
            block = @new((_Count * 72));
            if ((block == null)) {
                dox();
                return null;
            }
        }
        
        return ((std.ij*)(block));
    }
    
    internal static unsafe void cuc(std.hy* t) {
        cuf(t);
    }
    
    internal static unsafe openxmlapi.XMLGradientStop* cud(std.hy* t, ulong _Pos) {
        return *((openxmlapi.XMLGradientStop**)(t)) + _Pos;
    }
    
    internal static unsafe std.di* cue(std.di* t, std.di* x) {
        return x;
    }
    
    internal static unsafe std.di* bwz(std.di* t, std.dg* _Right) {
        return t;
    }
    
    internal static unsafe std.dg* cuh(std.dg* t, std.dg* _Al) {
        return t;
    }
    
    internal static unsafe std.dg* cuj(std.dg* t, std.dg* x) {
        return x;
    }
    
    internal static unsafe std.random_access_iterator_tag* cum(std.random_access_iterator_tag* t, std.hr* A_0) {
        return t;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cuo(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.Accent1Color colorStructure) {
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
            return ceq(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return cer(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return cep(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return cen(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return ceh(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return cej(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cup(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.Accent2Color colorStructure) {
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
            return ceq(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return cer(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return cep(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return cen(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return ceh(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return cej(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cuq(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.Accent3Color colorStructure) {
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
            return ceq(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return cer(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return cep(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return cen(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return ceh(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return cej(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cur(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.Accent4Color colorStructure) {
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
            return ceq(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return cer(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return cep(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return cen(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return ceh(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return cej(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cus(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.Accent5Color colorStructure) {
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
            return ceq(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return cer(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return cep(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return cen(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return ceh(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return cej(rgbcolors, hslColor);
        }
        
        return false;
    }
    
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool cut(openxmlapi.XMLRGBAColor* rgbcolors, DocumentFormat.OpenXml.Drawing.Accent6Color colorStructure) {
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
            return ceq(rgbcolors, hexColor);
        }
        
        if ((percentColor != null)) {
            return cer(rgbcolors, percentColor);
        }
        
        if ((schemeColor != null)) {
            return cep(rgbcolors, schemeColor);
        }
        
        if ((systemColor != null)) {
            return cen(rgbcolors, systemColor);
        }
        
        if ((presetColor != null)) {
            return ceh(rgbcolors, presetColor);
        }
        
        if ((hslColor != null)) {
            return cej(rgbcolors, hslColor);
        }
        
        return false;
    }
}
