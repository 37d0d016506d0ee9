// Stand-in for msclr's gcroot holders (msclr::auto_gcroot<XMLPptRef^> and <XMLWordRef^>, and the
// gcroot<T> inside them): each is one pointer that holds a GCHandle, as Module1's ConstructHolder and GetRootTarget
// read and write it. The real ones come from Visual C++'s msclr headers, which C# cannot include.
namespace msclr
{
    internal unsafe struct de { public void* _ptr; }
    internal unsafe struct df { public void* _ptr; }
}

internal unsafe struct ed { public void* _handle; }
internal unsafe struct ee { public void* _handle; }
