internal partial class Module1
{
   [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
   [System.Security.SecurityCritical]
   [System.Security.SuppressUnmanagedCodeSecurity]
   [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
   
   public static extern unsafe void* DecodePointer(void* Ptr);
   
   [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
   [System.Security.SecurityCritical]
   [System.Security.SuppressUnmanagedCodeSecurity]
   [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
   
   public static extern unsafe void* EncodePointer(void* Ptr);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe std.locale.id* dop(std.locale.id* p0, ulong p1);
   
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
   internal static extern unsafe std._Lockit* dos(std._Lockit* p0, int p1);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void dot(std._Lockit* p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void dou(sbyte* p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe std.exception* dov(std.exception* p0, std.exception* p1);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe void dow(std.exception* p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern void dox();
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe sbyte* doy(int p0);
   
   [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
   
   [System.Security.SuppressUnmanagedCodeSecurity]
   internal static extern unsafe sbyte* doz(int p0);
   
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
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static b.Progress.State bpi;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static bool bpk;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static b.Progress.State bpn;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static b.Progress.State bpq;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static int bpt;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static int bpv;
   
   [System.Runtime.CompilerServices.FixedAddressValueType]
   internal static b.Progress.State bpy;
   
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
   
   [System.Runtime.CompilerServices.SpecialName]
   internal static unsafe std.exception_ptr* btp(std.exception_ptr* t, std.exception_ptr* _Rhs)
   {
      Module1.__ExceptionPtrCopy((void*)t, (void*)_Rhs);
      
      return t;
   }
   
   internal static unsafe void* @new(ulong __unnamed000, void* _Where)
   {
      return (void*)_Where;
   }
   
   internal static unsafe void delete(void* A_0, void* A_1)
   {
   }
   
   internal static unsafe sbyte* bts(sbyte* _First1, sbyte* _First2, ulong _Count)
   {
      sbyte* t;
      
      if (_Count == 0UL)
      {
         t = (sbyte*)_First1;
      }
      else
      {
         return (sbyte*)Module1.memmove((void*)_First1, (void*)_First2, _Count);
      }
      return t;
   }
   
   internal static unsafe void btt(sbyte* _Left, sbyte* _Right)
   {
      *(sbyte*)_Left = *(sbyte*)_Right;
   }
   
   internal static unsafe void btx(std._Iterator_base12* t)
   {
   }
   
   [System.Runtime.CompilerServices.SpecialName]
   internal static unsafe std.bi* bty(std.bi* t, std.bi* A_0)
   {
      return (std.bi*)t;
   }
   
   internal static unsafe void bua(std.runtime_error* t)
   {
      Module1.dow((std.exception*)t);
   }
   
   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   internal static unsafe bool buf(std.error_category* t, std.error_category* _Right)
   {
      return t == _Right;
   }
   
   internal static unsafe int buh(std.error_code* t)
   {
      return *(int*)t;
   }
   
   internal static unsafe int buk(std.error_condition* t)
   {
      return *(int*)t;
   }
   
   internal static unsafe void buq(std.system_error* t)
   {
      Module1.dow((std.exception*)t);
   }
   
   internal static unsafe void bvk(std.ios_base.failure* t)
   {
      Module1.dow((std.exception*)t);
   }
   
   [System.Runtime.CompilerServices.SpecialName]
   internal static unsafe tinyxml2.XMLHandle* bvn(tinyxml2.XMLHandle* t, tinyxml2.XMLHandle* @ref)
   {
      *(long*)t = *(long*)@ref;
      
      return t;
   }
   
   [System.Runtime.CompilerServices.SpecialName]
   internal static unsafe tinyxml2.XMLConstHandle* bvo(tinyxml2.XMLConstHandle* t, tinyxml2.XMLConstHandle* @ref)
   {
      *(long*)t = *(long*)@ref;
      
      return t;
   }
   
   internal static unsafe void bvx(std.bj* t)
   {
      Module1.bwi((std.bj*)t, true, 0UL);
   }
   
   internal static unsafe msclr.de* bvy(msclr.de* t, openxmlapi.XMLPptRef _ptr)
   {
      System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(_ptr, System.Runtime.InteropServices.GCHandleType.Normal);
      
      *(void**)t = h.ToPointer();
      
      return t;
   }
   
   internal static unsafe msclr.de* bvz(msclr.de* t, openxmlapi.XMLPptRef _right)
   {
      Module1.bxc((msclr.de*)t, _right);
      
      return t;
   }
   
   internal static unsafe openxmlapi.XMLPptRef bwa(msclr.de* t)
   {
      return Module1.bwr((ed*)t);
   }
   
   internal static unsafe msclr.df* bwc(msclr.df* t, openxmlapi.XMLWordRef _ptr)
   {
      System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(_ptr, System.Runtime.InteropServices.GCHandleType.Normal);
      
      *(void**)t = h.ToPointer();
      
      return t;
   }
   
   internal static unsafe msclr.df* bwd(msclr.df* t, openxmlapi.XMLWordRef _right)
   {
      Module1.bxd((msclr.df*)t, _right);
      
      return t;
   }
   
   internal static unsafe openxmlapi.XMLWordRef bwe(msclr.df* t)
   {
      return Module1.bww((ee*)t);
   }
   
   internal static unsafe std.dg* bwj(std.dg* t)
   {
      return (std.dg*)t;
   }
   
   internal static unsafe std.di* bwl(std.dh* t, std.di* x)
   {
      return (std.di*)x;
   }
   
   internal static unsafe msclr.de* bwn(msclr.de* t, openxmlapi.XMLPptRef _right)
   {
      Module1.bxc((msclr.de*)t, _right);
      
      return t;
   }
   
   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   internal static unsafe bool bwo(msclr.de* t)
   {
      return Module1.bwr((ed*)t) != null;
   }
   
   internal static unsafe ed* bwp(ed* x, openxmlapi.XMLPptRef t)
   {
      System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t, System.Runtime.InteropServices.GCHandleType.Normal);
      
      *(void**)x = h.ToPointer();
      
      return x;
   }
   
   [System.Diagnostics.DebuggerStepThrough]
   [System.Security.SecurityCritical]
   internal static unsafe void bwq(ed* t)
   {
      System.IntPtr valuePointerAsPtr = new System.IntPtr(*(void**)t);
      
      ((System.Runtime.InteropServices.GCHandle)valuePointerAsPtr).Free();
      
      *(void**)t = null;
   }
   
   [System.Security.SecuritySafeCritical]
   internal static unsafe openxmlapi.XMLPptRef bwr(ed* t)
   {
      System.IntPtr valuePointerAsPtr = new System.IntPtr(*(void**)t);
      
      return (openxmlapi.XMLPptRef)((System.Runtime.InteropServices.GCHandle)valuePointerAsPtr).Target;
   }
   
   internal static unsafe msclr.df* bws(msclr.df* t, openxmlapi.XMLWordRef _right)
   {
      Module1.bxd((msclr.df*)t, _right);
      
      return t;
   }
   
   [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
   internal static unsafe bool bwt(msclr.df* t)
   {
      return Module1.bww((ee*)t) != null;
   }
   
   internal static unsafe ee* bwu(ee* x, openxmlapi.XMLWordRef t)
   {
      System.IntPtr h = (System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(t, System.Runtime.InteropServices.GCHandleType.Normal);
      
      *(void**)x = h.ToPointer();
      
      return x;
   }
   
   [System.Diagnostics.DebuggerStepThrough]
   [System.Security.SecurityCritical]
   internal static unsafe void bwv(ee* t)
   {
      System.IntPtr valuePointerAsPtr = new System.IntPtr(*(void**)t);
      
      ((System.Runtime.InteropServices.GCHandle)valuePointerAsPtr).Free();
      
      *(void**)t = null;
   }
   
   [System.Security.SecuritySafeCritical]
   internal static unsafe openxmlapi.XMLWordRef bww(ee* t)
   {
      System.IntPtr valuePointerAsPtr = new System.IntPtr(*(void**)t);
      
      return (openxmlapi.XMLWordRef)((System.Runtime.InteropServices.GCHandle)valuePointerAsPtr).Target;
   }
   
   internal static unsafe std.di* bwz(std.di* t)
   {
      return (std.di*)t;
   }
   
   internal static unsafe void bxa(std.di* t, sbyte* _Ptr, ulong _Count)
   {
      Module1.delete((void*)_Ptr);
   }
   
   internal static unsafe void bxc(msclr.de* t, openxmlapi.XMLPptRef _new_ptr)
   {
      if ((object)Module1.bwr((ed*)t) != (object)_new_ptr)
      {
         if (Module1.bwr((ed*)t) != null)
         {
            System.IDisposable x = Module1.bwr((ed*)t);
            
            if (x != null)
            {
               x.Dispose();
            }
         }
         Module1.bxj((ed*)t, _new_ptr);
      }
   }
   
   internal static unsafe void bxd(msclr.df* t, openxmlapi.XMLWordRef _new_ptr)
   {
      if ((object)Module1.bww((ee*)t) != (object)_new_ptr)
      {
         if (Module1.bww((ee*)t) != null)
         {
            System.IDisposable x = Module1.bww((ee*)t);
            
            if (x != null)
            {
               x.Dispose();
            }
         }
         Module1.bxk((ee*)t, _new_ptr);
      }
   }
   
   [System.Runtime.CompilerServices.SpecialName]
   internal static unsafe std.dg* bwj(std.dg* t, std.dg* A_0)
   {
      return (std.dg*)t;
   }
   
   internal static unsafe void bxh(std.dg* t, sbyte* _Ptr, ulong __unnamed001)
   {
      Module1.delete((void*)_Ptr);
   }
   
   [System.Runtime.CompilerServices.SpecialName]
   internal static unsafe std.dp* bxi(std.dp* t, std.dp* A_0)
   {
      return (std.dp*)t;
   }
   
   [System.Diagnostics.DebuggerStepThrough]
   [System.Security.SecurityCritical]
   internal static unsafe ed* bxj(ed* x, openxmlapi.XMLPptRef t)
   {
      System.IntPtr valuePointerAsPtr = new System.IntPtr(*(void**)x);
      System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)valuePointerAsPtr;
      handle.Target = t;
      
      return x;
   }
   
   [System.Diagnostics.DebuggerStepThrough]
   [System.Security.SecurityCritical]
   internal static unsafe ee* bxk(ee* x, openxmlapi.XMLWordRef t)
   {
      System.IntPtr valuePointerAsPtr = new System.IntPtr(*(void**)x);
      System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)valuePointerAsPtr;
      handle.Target = t;
      
      return x;
   }
   
   internal static unsafe ulong bxm(std.bj* t)
   {
      return 18446744073709551614UL;
   }
   
   internal static unsafe sbyte* bxo(std.di* t, ulong _Count)
   {
      void* result = null;
      
      if (_Count != 0UL)
      {
         result = Module1.@new(_Count);
         
         if (result == null)
         {
            Module1.dox();
            return null;
         }
      }
      return (sbyte*)result;
   }
   
   internal static unsafe ulong bxp(std.di* t)
   {
      return 18446744073709551615UL;
   }
   
   internal static unsafe sbyte* bxq(std.dg* t, ulong _Count)
   {
      void* result = null;
      
      if (_Count != 0UL)
      {
         result = Module1.@new(_Count);
         
         if (result == null)
         {
            Module1.dox();
            return null;
         }
      }
      return (sbyte*)result;
   }
   
   internal static unsafe ulong bxr(std.dg* _Al)
   {
      return 18446744073709551615UL;
   }
   
   internal static unsafe ulong bxs(std.dg* t)
   {
      return 18446744073709551615UL;
   }
   
   internal static unsafe void bxw(std.di* t, sbyte** _Ptr, sbyte** _V0)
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
            *(sbyte**)_Ptr = *(sbyte**)_V0;
            flag = true;
         }
      }
      finally
      {
         if (!flag)
         {
            Module1.delete((void*)_Ptr2, (void*)_Ptr);
         }
      }
   }
   
   internal static unsafe void bxx(std.di* t, sbyte** _Ptr)
   {
   }
   
   internal static unsafe sbyte* bxy(sbyte* _Val)
   {
      return (sbyte*)_Val;
   }
   
   internal static unsafe sbyte* bxz(ulong _Count, sbyte* __unnamed001)
   {
      void* result = null;
      
      if (_Count != 0UL)
      {
         result = Module1.@new(_Count);
         
         if (result == null)
         {
            Module1.dox();
            return null;
         }
      }
      return (sbyte*)result;
   }
   
   internal static unsafe sbyte** byf(sbyte** _Arg)
   {
      return (sbyte**)_Arg;
   }
   
   internal static unsafe void byg(std.dg* _Al, sbyte** _Ptr, sbyte** _V0)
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
            *(sbyte**)_Ptr = *(sbyte**)_V0;
            flag = true;
         }
      }
      finally
      {
         if (!flag)
         {
            Module1.delete((void*)_Ptr2, (void*)_Ptr);
         }
      }
   }
   
   internal static unsafe void byh(std.dg* _Al, sbyte** _Ptr)
   {
   }
   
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
            *(sbyte**)_Ptr = *(sbyte**)_V0;
            flag = true;
         }
      }
      finally
      {
         if (!flag)
         {
            Module1.delete((void*)_Ptr2, (void*)_Ptr);
         }
      }
   }
   
   internal static unsafe void byj(std.dg* t, sbyte** _Ptr)
   {
   }
   
   internal static unsafe openxmlapi.IOpenXMLAPI* byk()
   {
      openxmlapi.OpenXMLAPI* result = (openxmlapi.OpenXMLAPI*)Module1.@new(24UL);
      openxmlapi.OpenXMLAPI* created = null;
      bool flag = false;
      
      try
      {
         if (result != null)
         {
            created = Module1.bvp(result);
         }
         flag = true;
      }
      finally
      {
         if (!flag)
         {
            Module1.delete((void*)result);
         }
      }
      return (openxmlapi.IOpenXMLAPI*)created;
   }
   
   internal static float fabsf(float _X)
   {
      return (float)System.Math.Abs((double)_X);
   }
   
   internal static float abs(float _X)
   {
      return (float)System.Math.Abs((double)_X);
   }
   
   internal static float fmod(float _X, float _Y)
   {
      return Module1.fmodf(_X, _Y);
   }
   
   internal static float byv(float first, float second)
   {
      if ((double)first < (double)second)
      {
         return (float)second;
      }
      return (float)first;
   }
   
   internal static float byv(float first, float second, float third)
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
   
   internal static float byw(float first, float second)
   {
      if ((double)first > (double)second)
      {
         return (float)second;
      }
      return (float)first;
   }
   
   internal static float byw(float first, float second, float third)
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
   
   internal static int byx(float value)
   {
      return (int)((double)value + 0.5);
   }
   
   internal static double bza(double EMU)
   {
      return EMU * 72.0 / 914400.0;
   }
   
   internal static double bzb(double point)
   {
      return point / 72.0 * 914400.0;
   }
   
   internal static double bzc(double EMU)
   {
      return EMU / 914400.0;
   }
   
   internal static double bzd(double inch)
   {
      return inch * 914400.0;
   }
   
   internal static double bze(double EMU)
   {
      return EMU / 60000.0;
   }
   
   internal static double bzf(double EMU)
   {
      return EMU / 60000.0 * 0.017453292519959186;
   }
   
   internal static double abs(double _X)
   {
      return System.Math.Abs(_X);
   }
   
   internal static unsafe char* wmemmove(char* _S1, char* _S2, ulong _N)
   {
      return (char*)Module1.memmove((void*)_S1, (void*)_S2, _N * 2UL);
   }
   
   internal static unsafe char* bzi(char* _First1, char* _First2, ulong _Count)
   {
      char* t = null;
      
      if (_Count == 0UL)
      {
         t = (char*)_First1;
      }
      else
      {
         return (char*)Module1.memmove((void*)_First1, (void*)_First2, _Count * 2UL);
      }
      return t;
   }
   
   internal static unsafe void bzj(char* _Left, char* _Right)
   {
      *(char*)_Left = *(char*)_Right;
   }
   
   internal static unsafe void bzl(std._Iterator_base0* t, void* A_0)
   {
   }
}
