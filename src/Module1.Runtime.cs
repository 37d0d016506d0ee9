internal partial class Module1
{
   /// <summary>
   /// Imported from KERNEL32 by its own name; DecodePointer reverses the transform that
   /// EncodePointer applies, so a pointer must be decoded before it is used if it was stored
   /// encoded.
   /// </summary>
   [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
   [System.Security.SecurityCritical]
   [System.Security.SuppressUnmanagedCodeSecurity]
   [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
   
   public static extern unsafe void* DecodePointer(void* Ptr);
   
   /// <summary>
   /// Pairs with DecodePointer: a value passed through EncodePointer can only be used as an address
   /// after DecodePointer has been called on it.
   /// </summary>
   [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
   [System.Security.SecurityCritical]
   [System.Security.SuppressUnmanagedCodeSecurity]
   [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
   
   public static extern unsafe void* EncodePointer(void* Ptr);
   
   /// <summary>
   /// No EntryPoint is given, so the runtime resolves the export named ConstructLocaleId in msvcrt;
   /// renaming this method changes which native symbol is looked up, and the same holds for every
   /// msvcrt import below that has no EntryPoint.
   /// </summary>
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe std.locale.id* ConstructLocaleId(std.locale.id* p0, ulong p1);
   
   [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "malloc", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void* @new(ulong p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern int __CxxQueryExceptionSize();
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe int __CxxDetectRethrow(void* p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);
   
   [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "free", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void delete(void* p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void doq(void* p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);
   
   /// <summary>
   /// Bound to memmove; the count is in bytes, which is why the char overloads below double their
   /// element counts.
   /// </summary>
   [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "memmove", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void dor(sbyte* p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe std._Lockit* ConstructLockit(std._Lockit* p0, int p1);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void DestroyLockit(std._Lockit* p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void dou(sbyte* p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe std.exception* CopyException(std.exception* p0, std.exception* p1);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void DestroyException(std.exception* p0);
   
   /// <summary>
   /// Called by the Allocate methods when malloc returns null; the managed code places a return
   /// after it, so callers get null only if this call comes back.
   /// </summary>
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern void ThrowBadAlloc();
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe sbyte* doy(int p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe sbyte* doz(int p0);
   
   /// <summary>
   /// Bound to the C fmodf; used only through the fmod wrapper below.
   /// </summary>
   [System.Runtime.InteropServices.DllImport("libc", EntryPoint = "fmodf", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern float fmodf(float p0, float p1);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void dpa(std._Container_base0* p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void* _getFiberPtrId();
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern void _amsg_exit(int p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern void __security_init_cookie();
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern void Sleep(uint p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern void _cexit();
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern void terminate();
   
   /// <summary>
   /// Each static from here down to bsl is marked FixedAddressValueType, so its storage stays at
   /// one address and a native pointer to it stays valid.
   /// </summary>
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static CrtImplementationDetails.Progress.State bpi;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static bool bpk;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static CrtImplementationDetails.Progress.State bpn;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static CrtImplementationDetails.Progress.State bpq;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static int bpt;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static int bpv;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static CrtImplementationDetails.Progress.State bpy;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static ulong __exit_list_size_app_domain;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static unsafe delegate*<void>* __onexitbegin_app_domain;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static unsafe delegate*<void>* __onexitend_app_domain;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static int bsk;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static unsafe void* bsl;
   
   /// <summary>
   /// Hands both pointers to the native copy routine and then returns the destination, so calls can
   /// be chained like an assignment operator.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   internal static unsafe std.exception_ptr* CopyExceptionPtr(std.exception_ptr* t, std.exception_ptr* _Rhs)
   {
      Module1.__ExceptionPtrCopy(t, _Rhs);
      
      return t;
   }
   
   /// <summary>
   /// The placement form: it allocates nothing and returns the caller's buffer unchanged; the size
   /// argument is ignored.
   /// </summary>
   internal static unsafe void* @new(ulong __unnamed000, void* _Where)
   {
      return _Where;
   }
   
   /// <summary>
   /// The matching placement delete, which does nothing; the guarded construct helpers below call
   /// it on failure because placement new took no memory.
   /// </summary>
   internal static unsafe void delete(void* A_0, void* A_1)
   {
   }
   
   /// <summary>
   /// A zero count returns the destination without calling memmove; otherwise the result is
   /// memmove's return value, which is the destination, and overlapping ranges are allowed.
   /// </summary>
   internal static unsafe sbyte* MoveChars(sbyte* _First1, sbyte* _First2, ulong _Count)
   {
      sbyte* t;
      
      if (_Count == 0UL)
      {
         t = _First1;
      }
      else
      {
         return (sbyte*)Module1.memmove(_First1, _First2, _Count);
      }
      return t;
   }
   
   /// <summary>
   /// Copies one byte from _Right into _Left.
   /// </summary>
   internal static unsafe void AssignChar(sbyte* _Left, sbyte* _Right)
   {
      *_Left = *_Right;
   }
   
   /// <summary>
   /// Does nothing; destroying the iterator releases no resources.
   /// </summary>
   internal static unsafe void DestroyIterator(std._Iterator_base12* t)
   {
   }
   
   /// <summary>
   /// Ignores the source and returns the destination unchanged, so the assignment copies no data.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   internal static unsafe std.bi* Assign(std.bi* t, std.bi* A_0)
   {
      return t;
   }
   
   /// <summary>
   /// The pointer is reinterpreted as its exception base at the same address, so the native
   /// exception destructor runs on the whole object.
   /// </summary>
   internal static unsafe void DestroyRuntimeError(std.runtime_error* t)
   {
      Module1.DestroyException((std.exception*)t);
   }
   
   /// <summary>
   /// Categories compare by identity: two pointers are equal only when they refer to the same
   /// category object, not to two objects with equal contents.
   /// </summary>
   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   internal static unsafe bool AreSameErrorCategory(std.error_category* t, std.error_category* _Right)
   {
      return t == _Right;
   }
   
   /// <summary>
   /// Reads the first 32-bit int stored at the object's address and returns it as the code value.
   /// </summary>
   internal static unsafe int GetErrorCodeValue(std.error_code* t)
   {
      return *(int*)t;
   }
   
   /// <summary>
   /// Like GetErrorCodeValue, this returns the int held in the first four bytes of the condition.
   /// </summary>
   internal static unsafe int GetErrorConditionValue(std.error_condition* t)
   {
      return *(int*)t;
   }
   
   /// <summary>
   /// Forwards to the native exception destructor through a same-address cast, as
   /// DestroyRuntimeError does.
   /// </summary>
   internal static unsafe void DestroySystemError(std.system_error* t)
   {
      Module1.DestroyException((std.exception*)t);
   }
   
   /// <summary>
   /// Same-address cast to the exception base, then the native exception destructor.
   /// </summary>
   internal static unsafe void DestroyIosFailure(std.ios_base.failure* t)
   {
      Module1.DestroyException((std.exception*)t);
   }
   
   /// <summary>
   /// Copies exactly the first 8 bytes of the source into the destination as one long; any bytes
   /// past the first eight are left untouched.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   internal static unsafe tinyxml2.XMLHandle* Assign(tinyxml2.XMLHandle* t, tinyxml2.XMLHandle* @ref)
   {
      *(long*)t = *(long*)@ref;
      
      return t;
   }
   
   /// <summary>
   /// Same 8-byte copy as the non-const handle overload, returning the destination for chaining.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   internal static unsafe tinyxml2.XMLConstHandle* Assign(tinyxml2.XMLConstHandle* t, tinyxml2.XMLConstHandle* @ref)
   {
      *(long*)t = *(long*)@ref;
      
      return t;
   }
   
   /// <summary>
   /// Forwards to FreeString with true and a zero length.
   /// </summary>
   internal static unsafe void DestroyString(std.basic_string_char* t)
   {
      Module1.FreeString(t, true, 0UL);
   }
   
   /// <summary>
   /// Allocates a Normal (strong) GCHandle to _ptr and writes the handle's value into the holder's
   /// first pointer slot; the managed object then stays alive until that handle is freed, and
   /// GetRootTarget and SetRootTarget read this same slot.
   /// </summary>
   internal static unsafe msclr.auto_gcroot_XMLPptRef* ConstructHolder(msclr.auto_gcroot_XMLPptRef* t, openxmlapi.XMLPptRef _ptr)
   {
      System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(_ptr, System.Runtime.InteropServices.GCHandleType.Normal);
      
      *(void**)t = h.ToPointer();
      
      return t;
   }
   
   /// <summary>
   /// Delegates to ResetHolder, which disposes the current target if it differs from _right and
   /// then retargets the existing handle; the holder is returned for chaining.
   /// </summary>
   internal static unsafe msclr.auto_gcroot_XMLPptRef* AttachHolder(msclr.auto_gcroot_XMLPptRef* t, openxmlapi.XMLPptRef _right)
   {
      Module1.ResetHolder(t, _right);
      
      return t;
   }
   
   /// <summary>
   /// Reads the target through the handle slot, reinterpreting the holder as a gcroot because both
   /// keep the handle in their first pointer slot.
   /// </summary>
   internal static unsafe openxmlapi.XMLPptRef GetHeldReference(msclr.auto_gcroot_XMLPptRef* t)
   {
      return Module1.GetRootTarget((gcroot_XMLPptRef*)t);
   }
   
   /// <summary>
   /// Word counterpart of the Ppt ConstructHolder: a Normal GCHandle to _ptr is stored in the
   /// holder's first pointer slot.
   /// </summary>
   internal static unsafe msclr.auto_gcroot_XMLWordRef* ConstructHolder(msclr.auto_gcroot_XMLWordRef* t, openxmlapi.XMLWordRef _ptr)
   {
      System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(_ptr, System.Runtime.InteropServices.GCHandleType.Normal);
      
      *(void**)t = h.ToPointer();
      
      return t;
   }
   
   /// <summary>
   /// Same as the Ppt AttachHolder: ResetHolder disposes any different old target and swaps in
   /// _right.
   /// </summary>
   internal static unsafe msclr.auto_gcroot_XMLWordRef* AttachHolder(msclr.auto_gcroot_XMLWordRef* t, openxmlapi.XMLWordRef _right)
   {
      Module1.ResetHolder(t, _right);
      
      return t;
   }
   
   /// <summary>
   /// Returns the object held by the stored GCHandle, or null when the handle's target has been set
   /// to null.
   /// </summary>
   internal static unsafe openxmlapi.XMLWordRef GetHeldReference(msclr.auto_gcroot_XMLWordRef* t)
   {
      return Module1.GetRootTarget((gcroot_XMLWordRef*)t);
   }
   
   /// <summary>
   /// Returns its argument unchanged.
   /// </summary>
   internal static unsafe std.dg* bwj(std.dg* t)
   {
      return t;
   }
   
   /// <summary>
   /// Ignores t and returns x unchanged.
   /// </summary>
   internal static unsafe std.di* bwl(std.dh* t, std.di* x)
   {
      return x;
   }
   
   /// <summary>
   /// Assignment from a managed reference; ResetHolder makes self-assignment a no-op, so assigning
   /// the object already held does not dispose it.
   /// </summary>
   internal static unsafe msclr.auto_gcroot_XMLPptRef* AssignHolder(msclr.auto_gcroot_XMLPptRef* t, openxmlapi.XMLPptRef _right)
   {
      Module1.ResetHolder(t, _right);
      
      return t;
   }
   
   /// <summary>
   /// True when the handle's target is non-null; a holder retargeted to null by ResetHolder reports
   /// false while its handle still exists.
   /// </summary>
   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   internal static unsafe bool HoldsReference(msclr.auto_gcroot_XMLPptRef* t)
   {
      return Module1.GetRootTarget((gcroot_XMLPptRef*)t) != null;
   }
   
   /// <summary>
   /// Allocates a Normal GCHandle for t and stores it in the root's first pointer slot; each root
   /// built this way owns one handle that FreeRoot must release.
   /// </summary>
   internal static unsafe gcroot_XMLPptRef* ConstructRoot(gcroot_XMLPptRef* x, openxmlapi.XMLPptRef t)
   {
      System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t, System.Runtime.InteropServices.GCHandleType.Normal);
      
      *(void**)x = h.ToPointer();
      
      return x;
   }
   
   /// <summary>
   /// Frees the GCHandle held in the slot and then writes null into it, so the slot no longer holds
   /// the released handle value.
   /// </summary>
   [System.Diagnostics.DebuggerStepThrough]
   [System.Security.SecurityCritical]
   internal static unsafe void FreeRoot(gcroot_XMLPptRef* t)
   {
      System.IntPtr valuePointerAsPtr = new System.IntPtr(*(void**)t);
      
      ((System.Runtime.InteropServices.GCHandle)valuePointerAsPtr).Free();
      
      *(void**)t = null;
   }
   
   /// <summary>
   /// Rebuilds the GCHandle from the raw slot value and casts its Target to XMLPptRef; this works
   /// only while the slot holds a live handle created by ConstructRoot or ConstructHolder.
   /// </summary>
   [System.Security.SecuritySafeCritical]
   internal static unsafe openxmlapi.XMLPptRef GetRootTarget(gcroot_XMLPptRef* t)
   {
      System.IntPtr valuePointerAsPtr = new System.IntPtr(*(void**)t);
      
      return (openxmlapi.XMLPptRef)((System.Runtime.InteropServices.GCHandle)valuePointerAsPtr).Target;
   }
   
   /// <summary>
   /// Same as the Ppt AssignHolder: ResetHolder disposes the old object only when it differs from
   /// _right.
   /// </summary>
   internal static unsafe msclr.auto_gcroot_XMLWordRef* AssignHolder(msclr.auto_gcroot_XMLWordRef* t, openxmlapi.XMLWordRef _right)
   {
      Module1.ResetHolder(t, _right);
      
      return t;
   }
   
   /// <summary>
   /// Non-null target check through the Word GetRootTarget.
   /// </summary>
   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   internal static unsafe bool HoldsReference(msclr.auto_gcroot_XMLWordRef* t)
   {
      return Module1.GetRootTarget((gcroot_XMLWordRef*)t) != null;
   }
   
   /// <summary>
   /// Word counterpart of the Ppt ConstructRoot: it allocates one Normal handle and stores it in
   /// the root's first slot.
   /// </summary>
   internal static unsafe gcroot_XMLWordRef* ConstructRoot(gcroot_XMLWordRef* x, openxmlapi.XMLWordRef t)
   {
      System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t, System.Runtime.InteropServices.GCHandleType.Normal);
      
      *(void**)x = h.ToPointer();
      
      return x;
   }
   
   /// <summary>
   /// Releases the handle, then nulls the slot; the slot must hold a live handle when this is
   /// called.
   /// </summary>
   [System.Diagnostics.DebuggerStepThrough]
   [System.Security.SecurityCritical]
   internal static unsafe void FreeRoot(gcroot_XMLWordRef* t)
   {
      System.IntPtr valuePointerAsPtr = new System.IntPtr(*(void**)t);
      
      ((System.Runtime.InteropServices.GCHandle)valuePointerAsPtr).Free();
      
      *(void**)t = null;
   }
   
   /// <summary>
   /// Turns the slot's raw value back into a GCHandle and returns its Target cast to XMLWordRef.
   /// </summary>
   [System.Security.SecuritySafeCritical]
   internal static unsafe openxmlapi.XMLWordRef GetRootTarget(gcroot_XMLWordRef* t)
   {
      System.IntPtr valuePointerAsPtr = new System.IntPtr(*(void**)t);
      
      return (openxmlapi.XMLWordRef)((System.Runtime.InteropServices.GCHandle)valuePointerAsPtr).Target;
   }
   
   /// <summary>
   /// Returns its argument unchanged.
   /// </summary>
   internal static unsafe std.di* bwz(std.di* t)
   {
      return t;
   }
   
   /// <summary>
   /// The count and t are ignored; the buffer goes straight to free, matching Allocate, which got
   /// it from malloc.
   /// </summary>
   internal static unsafe void Deallocate(std.di* t, sbyte* _Ptr, ulong _Count)
   {
      Module1.delete(_Ptr);
   }
   
   /// <summary>
   /// The order matters: the old target is disposed before the handle is pointed at _new_ptr, and
   /// the whole step is skipped when the target is already _new_ptr. For example, resetting a
   /// holder of A to B disposes A and then holds B, while resetting A to A does nothing.
   /// </summary>
   internal static unsafe void ResetHolder(msclr.auto_gcroot_XMLPptRef* t, openxmlapi.XMLPptRef _new_ptr)
   {
      if (Module1.GetRootTarget((gcroot_XMLPptRef*)t) != _new_ptr)
      {
         if (Module1.GetRootTarget((gcroot_XMLPptRef*)t) != null)
         {
            // The XMLPptRef is held as IDisposable so that Dispose can be called on it before it
            // is replaced.
            System.IDisposable x = Module1.GetRootTarget((gcroot_XMLPptRef*)t);
            
            if (x != null)
            {
               x.Dispose();
            }
         }
         // The existing GCHandle is retargeted rather than freed and reallocated, so the slot
         // keeps the same handle value.
         Module1.SetRootTarget((gcroot_XMLPptRef*)t, _new_ptr);
      }
   }
   
   /// <summary>
   /// Word counterpart of the Ppt ResetHolder: dispose the old target if it differs and is
   /// non-null, then retarget the same handle.
   /// </summary>
   internal static unsafe void ResetHolder(msclr.auto_gcroot_XMLWordRef* t, openxmlapi.XMLWordRef _new_ptr)
   {
      if (Module1.GetRootTarget((gcroot_XMLWordRef*)t) != _new_ptr)
      {
         if (Module1.GetRootTarget((gcroot_XMLWordRef*)t) != null)
         {
            System.IDisposable x = Module1.GetRootTarget((gcroot_XMLWordRef*)t);
            
            if (x != null)
            {
               x.Dispose();
            }
         }
         // Retargets the handle in place; passing null leaves a live handle whose Target is null.
         Module1.SetRootTarget((gcroot_XMLWordRef*)t, _new_ptr);
      }
   }
   
   /// <summary>
   /// Ignores A_0 and returns t unchanged.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   internal static unsafe std.dg* bwj(std.dg* t, std.dg* A_0)
   {
      return t;
   }
   
   /// <summary>
   /// The element count is unused; the buffer is released with free.
   /// </summary>
   internal static unsafe void Deallocate(std.dg* t, sbyte* _Ptr, ulong __unnamed001)
   {
      Module1.delete(_Ptr);
   }
   
   /// <summary>
   /// Ignores A_0 and returns t unchanged.
   /// </summary>
   [System.Runtime.CompilerServices.SpecialName]
   internal static unsafe std.dp* bxi(std.dp* t, std.dp* A_0)
   {
      return t;
   }
   
   /// <summary>
   /// GCHandle is a thin wrapper around the handle value, so setting Target on this local copy
   /// changes the object that every reader of the slot sees.
   /// </summary>
   [System.Diagnostics.DebuggerStepThrough]
   [System.Security.SecurityCritical]
   internal static unsafe gcroot_XMLPptRef* SetRootTarget(gcroot_XMLPptRef* x, openxmlapi.XMLPptRef t)
   {
      System.IntPtr valuePointerAsPtr = new System.IntPtr(*(void**)x);
      System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)valuePointerAsPtr;
      // Replaces the referenced object; the handle's type and value stay the same.
      handle.Target = t;
      
      return x;
   }
   
   /// <summary>
   /// Same in-place retarget as the Ppt SetRootTarget: the handle stays and only its Target
   /// changes.
   /// </summary>
   [System.Diagnostics.DebuggerStepThrough]
   [System.Security.SecurityCritical]
   internal static unsafe gcroot_XMLWordRef* SetRootTarget(gcroot_XMLWordRef* x, openxmlapi.XMLWordRef t)
   {
      System.IntPtr valuePointerAsPtr = new System.IntPtr(*(void**)x);
      System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)valuePointerAsPtr;
      handle.Target = t;
      
      return x;
   }
   
   /// <summary>
   /// Returns ulong.MaxValue minus 1 and ignores t.
   /// </summary>
   internal static unsafe ulong MaxSize(std.basic_string_char* t)
   {
      return 18446744073709551614UL;
   }
   
   /// <summary>
   /// A zero count returns null without calling malloc. Otherwise _Count bytes are requested, and a
   /// null result calls ThrowBadAlloc before the fallback return of null.
   /// </summary>
   internal static unsafe sbyte* Allocate(std.di* t, ulong _Count)
   {
      void* result = null;
      
      if (_Count != 0UL)
      {
         result = Module1.@new(_Count);
         
         if (result == null)
         {
            Module1.ThrowBadAlloc();
            return null;
         }
      }
      return (sbyte*)result;
   }
   
   /// <summary>
   /// Returns ulong.MaxValue and ignores t.
   /// </summary>
   internal static unsafe ulong MaxSize(std.di* t)
   {
      return 18446744073709551615UL;
   }
   
   /// <summary>
   /// Identical to the other Allocate overloads: zero gives null, otherwise malloc with
   /// ThrowBadAlloc on failure.
   /// </summary>
   internal static unsafe sbyte* Allocate(std.dg* t, ulong _Count)
   {
      void* result = null;
      
      if (_Count != 0UL)
      {
         result = Module1.@new(_Count);
         
         if (result == null)
         {
            Module1.ThrowBadAlloc();
            return null;
         }
      }
      return (sbyte*)result;
   }
   
   /// <summary>
   /// Returns ulong.MaxValue whatever _Al points to.
   /// </summary>
   internal static unsafe ulong bxr(std.dg* _Al)
   {
      return 18446744073709551615UL;
   }
   
   /// <summary>
   /// Returns ulong.MaxValue and ignores t.
   /// </summary>
   internal static unsafe ulong MaxSize(std.dg* t)
   {
      return 18446744073709551615UL;
   }
   
   /// <summary>
   /// Stores *_V0 into the slot at _Ptr; a null _Ptr skips the store. The flag is set on both
   /// normal paths, so the finally block acts only if the store throws, and then it calls the no-op
   /// placement delete.
   /// </summary>
   internal static unsafe void ConstructGuarded(std.di* t, sbyte** _Ptr, sbyte** _V0)
   {
      sbyte** _Ptr2 = _Ptr;
      bool flag = false;
      
      try
      {
         if (_Ptr == null)
         {
            flag = true;
         }
         else
         {
            *_Ptr = *_V0;
            flag = true;
         }
      }
      finally
      {
         if (!flag)
         {
            Module1.delete(_Ptr2, _Ptr);
         }
      }
   }
   
   /// <summary>
   /// Does nothing; the element needs no destruction.
   /// </summary>
   internal static unsafe void Destroy(std.di* t, sbyte** _Ptr)
   {
   }
   
   /// <summary>
   /// Returns the pointer it was given.
   /// </summary>
   internal static unsafe sbyte* AddressOf(sbyte* _Val)
   {
      return _Val;
   }
   
   /// <summary>
   /// The second argument is ignored; the behavior matches the other Allocate overloads: zero bytes
   /// give null, a malloc failure calls ThrowBadAlloc.
   /// </summary>
   internal static unsafe sbyte* Allocate(ulong _Count, sbyte* __unnamed001)
   {
      void* result = null;
      
      if (_Count != 0UL)
      {
         result = Module1.@new(_Count);
         
         if (result == null)
         {
            Module1.ThrowBadAlloc();
            return null;
         }
      }
      return (sbyte*)result;
   }
   
   /// <summary>
   /// Returns the same pointer, passing the argument through unchanged.
   /// </summary>
   internal static unsafe sbyte** Forward(sbyte** _Arg)
   {
      return _Arg;
   }
   
   /// <summary>
   /// Same guarded store as the other ConstructGuarded: the no-op delete runs only if the pointer
   /// copy throws.
   /// </summary>
   internal static unsafe void ConstructGuarded(std.dg* _Al, sbyte** _Ptr, sbyte** _V0)
   {
      sbyte** _Ptr2 = _Ptr;
      bool flag = false;
      
      try
      {
         if (_Ptr == null)
         {
            flag = true;
         }
         else
         {
            *_Ptr = *_V0;
            flag = true;
         }
      }
      finally
      {
         if (!flag)
         {
            Module1.delete(_Ptr2, _Ptr);
         }
      }
   }
   
   /// <summary>
   /// Does nothing, so destroying a stored pointer does not free the memory it points to.
   /// </summary>
   internal static unsafe void Destroy(std.dg* _Al, sbyte** _Ptr)
   {
   }
   
   /// <summary>
   /// Same pattern as ConstructGuarded: a null _Ptr skips the store, and cleanup runs only on an
   /// exception.
   /// </summary>
   internal static unsafe void byi(std.dg* t, sbyte** _Ptr, sbyte** _V0)
   {
      sbyte** _Ptr2 = _Ptr;
      bool flag = false;
      
      try
      {
         if (_Ptr == null)
         {
            flag = true;
         }
         else
         {
            *_Ptr = *_V0;
            flag = true;
         }
      }
      finally
      {
         if (!flag)
         {
            Module1.delete(_Ptr2, _Ptr);
         }
      }
   }
   
   /// <summary>
   /// Does nothing.
   /// </summary>
   internal static unsafe void byj(std.dg* t, sbyte** _Ptr)
   {
   }
   
   /// <summary>
   /// Requests 24 bytes from malloc and constructs the object in them only if the request
   /// succeeded. The flag becomes true only after construction returns, so if ConstructOpenXMLAPI
   /// throws, the finally block frees the buffer. If malloc returns null, the result is null,
   /// because created is never set.
   /// </summary>
   internal static unsafe openxmlapi.IOpenXMLAPI* CreateOpenXMLAPI()
   {
      openxmlapi.OpenXMLAPI* result = (openxmlapi.OpenXMLAPI*)Module1.@new(24UL);
      openxmlapi.OpenXMLAPI* created = null;
      bool flag = false;
      
      try
      {
         if (result != null)
         {
            created = Module1.ConstructOpenXMLAPI(result);
         }
         flag = true;
      }
      finally
      {
         if (!flag)
         {
            Module1.delete(result);
         }
      }
      return (openxmlapi.IOpenXMLAPI*)created;
   }
   
   /// <summary>
   /// Computes the absolute value in double and narrows the result back, so -2.5f gives 2.5f.
   /// </summary>
   internal static float fabsf(float _X)
   {
      return (float)System.Math.Abs((double)_X);
   }
   
   /// <summary>
   /// Same computation as fabsf, available under the overloaded name abs.
   /// </summary>
   internal static float abs(float _X)
   {
      return (float)System.Math.Abs((double)_X);
   }
   
   /// <summary>
   /// Forwards to the C fmodf, whose result takes the sign of _X: fmod(-7, 3) is -1.
   /// </summary>
   internal static float fmod(float _X, float _Y)
   {
      return Module1.fmodf(_X, _Y);
   }
   
   /// <summary>
   /// Compares as doubles. Ties and NaN comparisons are false, so first is returned: Max(2, 2)
   /// gives first, and Max(NaN, 1) gives NaN.
   /// </summary>
   internal static float Max(float first, float second)
   {
      if ((double)first < (double)second)
      {
         return (float)second;
      }
      return (float)first;
   }
   
   /// <summary>
   /// Keeps the larger of the first two, then replaces it only when third is strictly larger. For
   /// example, Max(1, 3, 2) keeps 3, because 3 &lt; 2 is false.
   /// </summary>
   internal static float Max(float first, float second, float third)
   {
      float value;
      
      if ((double)first < (double)second)
      {
         value = (float)second;
      }
      else
      {
         value = (float)first;
      }
      
      if ((double)value < (double)third)
      {
         value = (float)third;
      }
      return value;
   }
   
   /// <summary>
   /// Returns second only when first is strictly greater, so ties and NaN comparisons return first.
   /// </summary>
   internal static float Min(float first, float second)
   {
      if ((double)first > (double)second)
      {
         return (float)second;
      }
      return (float)first;
   }
   
   /// <summary>
   /// Keeps the smaller of the first two, then takes third only when it is strictly smaller. For
   /// example, Min(4, 2, 3) gives 2, and a NaN third is never chosen.
   /// </summary>
   internal static float Min(float first, float second, float third)
   {
      float value;
      
      if ((double)first > (double)second)
      {
         value = (float)second;
      }
      else
      {
         value = (float)first;
      }
      
      if ((double)value > (double)third)
      {
         value = (float)third;
      }
      return value;
   }
   
   /// <summary>
   /// Adds 0.5 and truncates toward zero. 2.5 becomes 3, 2.4 becomes 2, and for negatives -0.7
   /// becomes -0.2, which truncates to 0.
   /// </summary>
   internal static int Round(float value)
   {
      return (int)((double)value + 0.5);
   }
   
   /// <summary>
   /// Uses 914400 EMU per inch and 72 points per inch. For example, 12700 EMU times 72 is 914400,
   /// and 914400 divided by 914400 is 1 point.
   /// </summary>
   internal static double EmuToPoint(double EMU)
   {
      return EMU * 72.0 / 914400.0;
   }
   
   /// <summary>
   /// Inverse of EmuToPoint: 1 point divided by 72 and multiplied by 914400 gives 12700 EMU.
   /// </summary>
   internal static double PointToEmu(double point)
   {
      return point / 72.0 * 914400.0;
   }
   
   /// <summary>
   /// 914400 EMU make one inch, so 457200 EMU give 0.5.
   /// </summary>
   internal static double EmuToInch(double EMU)
   {
      return EMU / 914400.0;
   }
   
   /// <summary>
   /// 2 inches give 1828800 EMU.
   /// </summary>
   internal static double InchToEmu(double inch)
   {
      return inch * 914400.0;
   }
   
   /// <summary>
   /// The divisor of 60000 means one degree is 60000 units. For example, 5400000 gives 90.
   /// </summary>
   internal static double AngleToDegrees(double angle)
   {
      return angle / 60000.0;
   }
   
   /// <summary>
   /// Converts to degrees by dividing by 60000, then multiplies by pi/180. For example, 5400000
   /// gives 90 degrees, which is about 1.5708 radians.
   /// </summary>
   internal static double AngleToRadians(double angle)
   {
      return angle / 60000.0 * 0.017453292519959186;
   }
   
   /// <summary>
   /// Double overload that forwards straight to Math.Abs with no narrowing.
   /// </summary>
   internal static double abs(double _X)
   {
      return System.Math.Abs(_X);
   }
   
   /// <summary>
   /// _N counts chars, so it is multiplied by 2 to get the byte count memmove expects. For example,
   /// 5 chars move 10 bytes.
   /// </summary>
   internal static unsafe char* wmemmove(char* _S1, char* _S2, ulong _N)
   {
      return (char*)Module1.memmove(_S1, _S2, _N * 2UL);
   }
   
   /// <summary>
   /// A zero count returns the destination without touching memory; otherwise the count is doubled
   /// to bytes, so 3 chars move 6 bytes, and overlapping ranges are allowed.
   /// </summary>
   internal static unsafe char* MoveChars(char* _First1, char* _First2, ulong _Count)
   {
      char* t = null;
      
      if (_Count == 0UL)
      {
         t = _First1;
      }
      else
      {
         return (char*)Module1.memmove(_First1, _First2, _Count * 2UL);
      }
      return t;
   }
   
   /// <summary>
   /// Copies one 16-bit char from _Right to _Left.
   /// </summary>
   internal static unsafe void AssignChar(char* _Left, char* _Right)
   {
      *_Left = *_Right;
   }
   
   /// <summary>
   /// Does nothing; the container argument is ignored and no link is recorded.
   /// </summary>
   internal static unsafe void AdoptIterator(std._Iterator_base0* t, void* A_0)
   {
   }
}
