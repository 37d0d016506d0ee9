// Stand-in for the layouts of MSVC's C++ standard library (std::vector, std::string, std::wstring,
// std::map and their helpers) that the C++/CLI module was compiled against. C# cannot have the real
// headers: each struct here only reproduces the memory layout that Module1's functions index into.
// The functions that grow, free and search these live in Module1 (src/Module1.StdContainers.cs).
global using XMLPathPoints = std.vector_XMLPoint;
global using ViewPoints = std.vector_XMLPoint;
global using XMLHashMap = std.map_string_double;

namespace std
{
    // std::vector<XMLPoint>
    internal unsafe struct vector_XMLPoint { public openxmlapi.XMLPoint* _Myfirst, _Mylast, _Myend; }
    // std::vector<XMLPath>
    internal unsafe struct vector_XMLPath { public openxmlapi.XMLPath* _Myfirst, _Mylast, _Myend; }
    // std::vector<unsigned char>
    internal unsafe struct vector_uchar { public byte* _Myfirst, _Mylast, _Myend; }
    // std::vector<XMLGradientStop>
    internal unsafe struct vector_XMLGradientStop { public openxmlapi.XMLGradientStop* _Myfirst, _Mylast, _Myend; }

    // std::string: a 16-byte small buffer or a pointer to the heap, then size and capacity (32 bytes)
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    internal unsafe struct basic_string_char { public fixed sbyte _Buf[16]; public ulong _Mysize, _Myres; }
    // std::wstring: the same layout over wchar_t
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    internal unsafe struct basic_string_wchar { public fixed char _Buf[8]; public ulong _Mysize, _Myres; }

    // std::map<std::string, double> and its twin
    internal unsafe struct map_string_double { public tree_node_string_double* _Myhead; public ulong _Mysize; }
    internal unsafe struct tree_string_double { public tree_node_string_double* _Myhead; public ulong _Mysize; }
    // a map node (72 bytes): nodes chain through _Right
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Explicit, Size = 72)]
    internal unsafe struct tree_node_string_double
    {
        [System.Runtime.InteropServices.FieldOffset(0)] public tree_node_string_double* _Left;
        [System.Runtime.InteropServices.FieldOffset(8)] public tree_node_string_double* _Parent;
        [System.Runtime.InteropServices.FieldOffset(16)] public tree_node_string_double* _Right;
        [System.Runtime.InteropServices.FieldOffset(24)] public sbyte _Color;
        [System.Runtime.InteropServices.FieldOffset(25)] public sbyte _Isnil;
        [System.Runtime.InteropServices.FieldOffset(32)] public pair_string_double _Myval;
    }
    // std::pair<const std::string, double>
    internal struct pair_string_double { public basic_string_char first; public double second; }
    // iterators: one pointer
    internal unsafe struct map_iterator_string_double { public tree_node_string_double* _Ptr; }
    internal unsafe struct vector_iterator_XMLPoint { public openxmlapi.XMLPoint* _Ptr; }

    // allocators, iterator bases, tags and exception types the module names but never reads
    internal struct _Container_base0 { }
    internal struct _Iterator_base0 { }
    internal struct _Iterator_base12 { }
    /// <summary>
    /// Empty here, unlike MSVC's _Lockit, which holds the lock kind.
    /// </summary>
    internal struct _Lockit { }
    internal struct bi { }
    internal struct dg { }
    internal struct dh { }
    internal struct di { }
    internal struct dp { }
    internal struct dq { }
    internal struct dr { }
    internal struct dv { }
    internal struct dw { }
    internal struct eb { }
    internal struct ec { }
    internal struct ef { }
    internal struct ej { }
    internal struct hs { }
    internal struct hu { }
    internal struct ib { }
    internal struct ic { }
    internal struct ie { }
    internal struct ig { }
    internal struct ih { }
    internal struct ik { }
    internal struct il { }
    internal struct io { }
    internal struct ip { }
    internal struct iu { }
    internal struct jb { }
    internal struct error_category { }
    /// <summary>
    /// Empty here, unlike std::error_code, which holds a value and a category pointer, so the sizes
    /// differ.
    /// </summary>
    internal struct error_code { }
    internal struct error_condition { }
    internal struct exception { }
    internal struct exception_ptr { }
    internal struct random_access_iterator_tag { }
    internal struct runtime_error { }
    internal struct system_error { }
    internal struct locale { internal struct id { } }
    internal struct ios_base { internal struct failure { } }
}
