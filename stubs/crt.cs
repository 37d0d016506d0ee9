// Stand-in for the Visual C++ runtime's start-up and exception types that the C++/CLI module names:
// <CrtImplementationDetails>::Progress::State (the module's start-up progress flags), _s__ThrowInfo
// and _EXCEPTION_POINTERS. Nothing in this library runs the native CRT start-up or throws C++ exceptions.
namespace CrtImplementationDetails
{
    internal static class Progress
    {
        internal enum State { NotStarted, Started, Initialized }
    }
}

/// <summary>
/// Empty here, unlike the CRT's record, which carries fields.
/// </summary>
internal struct _s__ThrowInfo { }
internal struct _EXCEPTION_POINTERS { }
