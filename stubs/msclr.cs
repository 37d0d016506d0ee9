// Stand-in for msclr's gcroot holders (msclr::auto_gcroot<XMLPptRef^> and <XMLWordRef^>, and the
// gcroot<T> inside them): each is one pointer that holds a GCHandle, as Module1's ConstructHolder and GetRootTarget
// read and write it. The real ones come from Visual C++'s msclr headers, which C# cannot include.
namespace msclr
{
    /// <summary>
    /// Unlike msclr's auto_gcroot, nothing here frees the handle when the holder goes away.
    /// </summary>
    internal unsafe struct auto_gcroot_XMLPptRef { public void* _ptr; }
    internal unsafe struct auto_gcroot_XMLWordRef { public void* _ptr; }
}

internal unsafe struct gcroot_XMLPptRef { public void* _handle; }
internal unsafe struct gcroot_XMLWordRef { public void* _handle; }
