// Stand-in for tinyxml2's XMLHandle and XMLConstHandle: one node pointer each, copied by Module1's
// Assign overloads. The module was linked against tinyxml2; nothing here reads through the pointer.
namespace tinyxml2
{
    internal unsafe struct XMLHandle { public void* _node; }
    internal unsafe struct XMLConstHandle { public void* _node; }
}
