/*
 * Supports a native audio-analysis plugin (Vamp plugin types, BarBeatTracker, DownBeat,
 * TempoTrackV2) running inside managed code, and also handles the module's load and unload across
 * app domains. Many short members forward to the C runtime through P/Invoke, return fixed plugin
 * answers, or allocate typed arrays after an overflow check. A few math helpers wrap phase angles
 * and find powers of two. Loading counts app domains in pk, records the current failure text in a
 * GCHandle-backed message holder, and undoes the count if a step throws. Unloading runs the
 * app-domain exit callbacks, and the last domain to leave also runs process-level cleanup.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

internal partial class Module1
{
  /// <summary>
  /// Once-only flag for adz: Interlocked.Exchange sets it to 1, so unload work runs only for the
  /// caller that still sees 0. adj puts it back to 0.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static int pc;

  /// <summary>
  /// This field, pg, po and pq are reset to their default value by adm, ado, adl and adn.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static b.Progress pe;

  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static b.Progress pg;

  /// <summary>
  /// While this is 0, adz does no work. adi sets it back to 0.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static int pl;

  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static bool pn;

  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static b.Progress po;

  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static b.Progress pq;

  /// <summary>
  /// End of the used part of the app-domain exit list. _initatexit_app_domain sets it equal to the
  /// start, so the list begins empty.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static unsafe void** __onexitend_app_domain;

  /// <summary>
  /// Raw GCHandle value that aei turns back into a handle. aej sets it to null before passing a new
  /// value to aek.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static unsafe void* qd;

  /// <summary>
  /// Nesting count kept by aeo and aep. When aep brings it to 0, aem is called.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static int qe;

  /// <summary>
  /// Capacity of the app-domain exit list in entries. It is 32, so the 256-byte block holds 32
  /// pointers of 8 bytes each.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static ulong __exit_list_size_app_domain;

  /// <summary>
  /// Start of the app-domain exit list, stored as returned by EncodePointer.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static unsafe void** __onexitbegin_app_domain;

  /// <summary>
  /// Pointers stored through EncodePointer in the atexit setup below must go through this call
  /// before they are dereferenced.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
  [System.Security.SecurityCritical]
  [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  public static extern unsafe void* DecodePointer(void* _Ptr);

  [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
  [System.Security.SecurityCritical]
  [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  public static extern unsafe void* EncodePointer(void* _Ptr);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void _invalid_parameter_noinfo_noreturn();

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

  /// <summary>
  /// Bound to the C runtime free. The size argument is passed as well, but free reads only the
  /// pointer, and under cdecl the caller removes both arguments.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void delete(void* p0, ulong p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

  /// <summary>
  /// Bound to the C runtime malloc. The typed allocation helpers use it for requests below 4096
  /// bytes.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* @new(ulong p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void aeu(void* p0, ulong p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern unsafe bool aev(std.ios_base* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int aew(std.ios_base* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe long aex(std.ios_base* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe long aex(std.ios_base* p0, long p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void aey(std.an* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.an* aez(std.an* p0, std.aq* p1, int p2);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.ao* afa(std.ao* p0, int p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.ap* afb(std.ap* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void afc(std.ap* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void afd(std.aq* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* afe(std.aq* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void aff(std.aq* p0, sbyte* p1, sbyte* p2, sbyte* p3);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void aff(std.aq* p0, sbyte* p1, sbyte* p2);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void afg(std.aq* p0, int p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* afh(std.aq* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void afi(std.aq* p0, sbyte* p1, sbyte* p2, sbyte* p3);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void afj(std.aq* p0, int p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* afk(std.aq* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* afl(std.aq* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* afm(std.aq* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* afn(std.aq* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte* afo(std.aq* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void afp(std.aq* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.aq* afq(std.aq* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte afr(std.ap* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.aq* afs(std.ap* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void aft(std.ap* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.ao* afu(std.ao* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void afv(std.ao* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.ao* afw(std.ap* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int afx(std.aq* p0, sbyte p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.ao* afy(std.ao* p0, sbyte p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe long afz(std.aq* p0, sbyte* p1, long p2);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* malloc(ulong p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void free(void* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern int __CxxQueryExceptionSize();

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxDetectRethrow(void* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void aga(sbyte* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void agb(sbyte* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static extern bool agc();

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.ao* afa(std.ao* p0, ulong p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe sbyte agd(std.ap* p0, sbyte p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern int lrintf(float p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe short _Exp(double* p0, double p1, short p2);

  /// <summary>
  /// Another binding to malloc under a different name. The same goes for aeu and the one-argument
  /// delete, which are both bound to free.
  /// </summary>
  [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint = "malloc", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* age(ulong p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void aeu(void* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void delete(void* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe std.ao* afa(std.ao* p0, uint p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* realloc(void* p0, ulong p1);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern double round(double p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void** __current_exception_context();

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void terminate();

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void** __current_exception();

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern unsafe void* _getFiberPtrId();

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void _cexit();

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void Sleep(uint p0);

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void abort();

  [System.Runtime.InteropServices.DllImport("msvcrt", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
  [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void __security_init_cookie();

  internal static unsafe void qs(std.ar* d)
  {
  }

  /// <summary>
  /// Returns long.MaxValue, 9223372036854775807, whatever d points to.
  /// </summary>
  internal static unsafe ulong qu(std.ai* d)
  {
    return long.MaxValue;
  }

  internal static unsafe void qw(std.au._Bxty* d)
  {
  }

  /// <summary>
  /// Splits seconds into whole seconds and nanoseconds, then passes both to rn to fill d. The int
  /// cast truncates toward zero, so the whole part keeps the sign of sec. Adding 0.5 rounds the
  /// positive fraction. For example, sec = 2.75 gives 2 seconds and (int)(0.75*1e9 + 0.5) =
  /// 750000000 nanoseconds.
  /// </summary>
  internal static unsafe _VampPlugin.Vamp.RealTime* ro(_VampPlugin.Vamp.RealTime* d, double sec)
  {
    int num;
    rn(d, num = (int)sec, (int)((sec - num) * 1000000000.0 + 0.5));
    return d;
  }

  /// <summary>
  /// Converts milliseconds to seconds plus nanoseconds. Integer division truncates toward zero, so
  /// both parts share msec's sign. For example, 2500 gives 2 and 500000000, and -1500 gives -1 and
  /// -500000000. The remainder is at most 999, so 999 * 1000000 still fits in an int.
  /// </summary>
  internal static unsafe _VampPlugin.Vamp.RealTime* rp(_VampPlugin.Vamp.RealTime* d, int msec)
  {
    int num;
    rn(d, num = msec / 1000, (msec - num * 1000) * 1000000);
    return d;
  }

  /// <summary>
  /// Passes a zero byte to afy and returns the same stream, so calls can be chained.
  /// </summary>
  internal static unsafe std.ao* sf(std.ao* _Ostr)
  {
    afy(_Ostr, 0);
    return _Ostr;
  }

  /// <summary>
  /// Fixed answer of 2 whatever d points to. The plugin getters below likewise return constants.
  /// </summary>
  internal static unsafe uint so(_VampPlugin.Vamp.PluginBase* d)
  {
    return 2u;
  }

  internal static unsafe ulong sy(_VampPlugin.Vamp.Plugin* d)
  {
    return 0uL;
  }

  internal static unsafe ulong sz(_VampPlugin.Vamp.Plugin* d)
  {
    return 0uL;
  }

  internal static unsafe ulong ta(_VampPlugin.Vamp.Plugin* d)
  {
    return 1uL;
  }

  internal static unsafe ulong tb(_VampPlugin.Vamp.Plugin* d)
  {
    return 1uL;
  }

  /// <summary>
  /// The tracker asks for time-domain input, meaning raw samples and not spectra.
  /// </summary>
  internal static unsafe _VampPlugin.Vamp.Plugin.InputDomain tg(BarBeatTracker* d)
  {
    return _VampPlugin.Vamp.Plugin.InputDomain.TimeDomain;
  }

  internal static unsafe int tr(BarBeatTracker* d)
  {
    return 2;
  }

  /// <summary>
  /// Hands the same address to vu viewed as two different types, so both parameters refer to one
  /// object.
  /// </summary>
  internal static unsafe void ue(std.ad* d)
  {
    vu((std.cy*)d, (std.cz*)d);
  }

  internal static unsafe void uj(std.ct* d)
  {
    uy(d);
  }

  internal static unsafe void ul(std.cr* d)
  {
    vb(d);
  }

  internal static unsafe void uq(std.cv* d)
  {
    vc(d);
  }

  internal static unsafe void ut(std.am* d)
  {
    ve(d);
  }

  internal static unsafe void uv(std.ak* d)
  {
    vg(d);
  }

  internal static unsafe void ux(std.al* d)
  {
    vh(d);
  }

  /// <summary>
  /// Reinterprets the pointer; no conversion or copy happens.
  /// </summary>
  internal static unsafe std.cz* uz(std.cu* d)
  {
    return (std.cz*)d;
  }

  internal static unsafe void vd(std.cv* d, double* _First, double* _Last)
  {
  }

  internal static unsafe void vf(std.am* d, float* _First, float* _Last)
  {
  }

  internal static unsafe void vi(std.ct* d, int* _First, int* _Last)
  {
  }

  /// <summary>
  /// Allocates _Count items of 80 bytes. 230584300921369395 is the largest count whose byte size,
  /// 80 times that count, still fits in 64 bits (18446744073709551600). Anything larger goes to qp
  /// before the multiply could wrap.
  /// </summary>
  internal static unsafe _VampPlugin.Vamp.Plugin.Feature* wh(std.cx* d, ulong _Count)
  {
    if (_Count > 230584300921369395L)
    {
      qp();
    }
    ulong num;
    // Chooses the allocator by byte size: 4096 bytes or more go to qy, smaller sizes to malloc,
    // and a count of 0 gives null without allocating. For example, 50 items are 4000 bytes and use
    // malloc, while 52 items are 4160 bytes and use qy.
    return (_VampPlugin.Vamp.Plugin.Feature*)((num = _Count * 80) >= 4096 ? qy(num) : num != 0 ? @new(num) : null);
  }

  internal static unsafe std.dg* wk(std.cz* d, ulong _Count)
  {
    // The limit is 2^58 - 1, the most 64-byte items that fit in 64 bits. The size test that
    // follows works as in wh.
    if (_Count > 288230376151711743L)
    {
      qp();
    }
    ulong num;
    return (std.dg*)((num = _Count * 64) >= 4096 ? qy(num) : num != 0 ? @new(num) : null);
  }

  internal static unsafe _VampPlugin.Vamp.Plugin.OutputDescriptor* wo(std.db* d, ulong _Count)
  {
    // The limit is floor((2^64 - 1) / 200), so the 200-byte size below cannot overflow.
    if (_Count > 92233720368547758L)
    {
      qp();
    }
    ulong num;
    return (_VampPlugin.Vamp.Plugin.OutputDescriptor*)((num = _Count * 200) >= 4096 ? qy(num) : num != 0 ? @new(num) : null);
  }

  internal static unsafe double* ws(std.dc* d, ulong _Count)
  {
    if (_Count > 2305843009213693951L)
    {
      qp();
    }
    ulong num;
    // 8-byte doubles: 512 of them make 4096 bytes and go to qy, while 511 make 4088 bytes and go
    // to malloc.
    return (double*)((num = _Count * 8) >= 4096 ? qy(num) : num != 0 ? @new(num) : null);
  }

  internal static unsafe float* wy(std.aw* d, ulong _Count)
  {
    if (_Count > 4611686018427387903L)
    {
      qp();
    }
    ulong num;
    // 4-byte floats: the limit is 2^62 - 1. 1024 floats reach the 4096-byte threshold for qy.
    return (float*)((num = _Count * 4) >= 4096 ? qy(num) : num != 0 ? @new(num) : null);
  }

  internal static unsafe _VampPlugin.Vamp.PluginBase.ParameterDescriptor* xc(std.ax* d, ulong _Count)
  {
    // 176-byte items: 104811045873349725 * 176 is just under 2^64, so the multiply below stays in
    // range.
    if (_Count > 104811045873349725L)
    {
      qp();
    }
    ulong num;
    return (_VampPlugin.Vamp.PluginBase.ParameterDescriptor*)((num = _Count * 176) >= 4096 ? qy(num) : num != 0 ? @new(num) : null);
  }

  internal static unsafe void xf(std.dl* d)
  {
    xi((std.di*)d);
  }

  /// <summary>
  /// The destroy step runs only if _Target is set. A null target means nothing is owned, so nothing
  /// is released. xh, zv, zw and acs follow the same pattern with other release calls.
  /// </summary>
  internal static unsafe void xg(std.dm* d)
  {
    if (d->_Target != null)
    {
      vh(d->_Target);
    }
  }

  internal static unsafe void xh(std.dn* d)
  {
    if (d->_Target != null)
    {
      ve(d->_Target);
    }
  }

  internal static unsafe std.ai* xn(std.ay* d, ulong _Count)
  {
    // 32-byte items: the limit is 2^59 - 1, and 128 items reach the 4096-byte qy threshold.
    if (_Count > 576460752303423487L)
    {
      qp();
    }
    ulong num;
    return (std.ai*)((num = _Count * 32) >= 4096 ? qy(num) : num != 0 ? @new(num) : null);
  }

  internal static unsafe void yw(std.ct* d, int* _Val)
  {
    yx(d, _Val);
  }

  internal static unsafe void yy(std.ec* d)
  {
    za(d);
  }

  internal static unsafe void yz(std.eb* d)
  {
    zc(d);
  }

  internal static unsafe int* zl(std.dd* d, ulong _Count)
  {
    if (_Count > 4611686018427387903L)
    {
      qp();
    }
    ulong num;
    return (int*)((num = _Count * 4) >= 4096 ? qy(num) : num != 0 ? @new(num) : null);
  }

  internal static unsafe std.ct* zp(std.ed* d, ulong _Count)
  {
    // 24-byte items: the limit is floor((2^64 - 1) / 24) = 768614336404564650. zu uses the same
    // limit for its 24-byte items.
    if (_Count > 768614336404564650L)
    {
      qp();
    }
    ulong num;
    return (std.ct*)((num = _Count * 24) >= 4096 ? qy(num) : num != 0 ? @new(num) : null);
  }

  internal static unsafe std.cv* zu(std.ee* d, ulong _Count)
  {
    if (_Count > 768614336404564650L)
    {
      qp();
    }
    ulong num;
    return (std.cv*)((num = _Count * 24) >= 4096 ? qy(num) : num != 0 ? @new(num) : null);
  }

  internal static unsafe void zv(std.ef* d)
  {
    if (d->_Target != null)
    {
      vc(d->_Target);
    }
  }

  internal static unsafe void zw(std.eg* d)
  {
    if (d->_Target != null)
    {
      uy(d->_Target);
    }
  }

  /// <summary>
  /// Stores the beats-per-bar count as given, with no range check.
  /// </summary>
  internal static unsafe void aat(DownBeat* d, int bpb)
  {
    d->bpb = bpb;
  }

  internal static unsafe void abd(TempoTrackV2* d)
  {
  }

  /// <summary>
  /// Wraps an angle into (-π, π]. Shifting by π and taking a floored remainder against -2π puts the
  /// value in (-2π, 0], and adding π back gives the final range. For example, ang = 4 gives d ≈
  /// 7.1416, floor(d / -2π) = -2, d - 4π ≈ -5.4248, and the result ≈ -2.2832, which equals 4 - 2π.
  /// Both π and -π come out as π.
  /// </summary>
  internal static double abu(double ang)
  {
    double d = ang + System.Math.PI;
    return d - System.Math.Floor(d / -6.2831853071795862) * -6.2831853071795862 + System.Math.PI;
  }

  /// <summary>
  /// True only for powers of two from 2 upward. For a power of two, x - 1 has none of x's bits set.
  /// For example, 8 &amp; 7 = 0 gives true, 6 &amp; 5 = 4 gives false, and 0, 1 and negatives give
  /// false through the first test.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool abx(int x)
  {
    if (x < 2)
    {
      return false;
    }
    return (x - 1 & x) == 0;
  }

  /// <summary>
  /// Rounds up to a power of two. A power of two of at least 2 is returned as it is. Otherwise num
  /// doubles once for each bit in x, giving 2 to the power of x's bit length. For example, 5 (101)
  /// gives 8, 1 gives 2, and 0 skips the loop and gives 1.
  /// </summary>
  internal static int aby(int x)
  {
    if (x >= 2 && (x - 1 & x) == 0)
    {
      return x;
    }
    int num = 1;
    if (x != 0)
    {
      do
      {
        x >>= 1;
        num <<= 1;
      }
      while (x != 0);
    }
    return num;
  }

  /// <summary>
  /// Rounds down to a power of two. The shift before the loop makes num double one time fewer than
  /// in aby. For example, 5 gives 4, 6 gives 4, 1 and 0 give 1, and 8 returns 8 through the first
  /// test.
  /// </summary>
  internal static int abz(int x)
  {
    if (x >= 2 && (x - 1 & x) == 0)
    {
      return x;
    }
    int num = 1;
    x >>= 1;
    if (x != 0)
    {
      do
      {
        x >>= 1;
        num <<= 1;
      }
      while (x != 0);
    }
    return num;
  }

  internal static unsafe void acd(msclr.interop.details.gh* d)
  {
    // Releases the owned buffer through aeu, which is bound to free.
    aeu(d->_ptr);
  }

  /// <summary>
  /// Only the element pointer is stored; the container argument is not kept. aci does the same for
  /// list nodes.
  /// </summary>
  internal static unsafe std.gf* acg(std.gf* d, _VampPlugin.Vamp.Plugin.Feature* _Parg, std._Container_base0* _Pvector)
  {
    d->_Ptr = _Parg;
    return d;
  }

  internal static unsafe std.gi* aci(std.gi* d, std.dg* _Pnode, std.cy* _Plist)
  {
    d->_Ptr = _Pnode;
    return d;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool acl(int _Left, int _Right)
  {
    return _Left < _Right;
  }

  internal static unsafe void acs(std.gk* d)
  {
    if (d->_Target != null)
    {
      xy(d->_Target);
    }
  }

  /// <summary>
  /// Throws with both exceptions attached: the one that first stopped the load, and the one raised
  /// while undoing it.
  /// </summary>
  internal static void acv(Exception innerException, Exception nestedException)
  {
    throw new b.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
  }

  internal static void acw(string errorMessage)
  {
    throw new b.ModuleLoadException(errorMessage);
  }

  internal static void acw(string errorMessage, Exception innerException)
  {
    throw new b.ModuleLoadException(errorMessage, innerException);
  }

  /// <summary>
  /// Registers handler with the module uninitializer. adu uses this to attach adz to the unload
  /// events.
  /// </summary>
  internal static void acx(EventHandler handler)
  {
    b.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
  }

  /// <summary>
  /// True only when the recorded DllMain reason is greater than 1; values 0 and 1 give false.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool __scrt_is_safe_for_managed_code()
  {
    return __scrt_native_dllmain_reason > 1u;
  }

  /// <summary>
  /// Ignores cookie and always returns 0. The KeepAlive call has no effect on any state here.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe int adb(void* cookie)
  {
    GC.KeepAlive(int.MaxValue);
    return 0;
  }

  /// <summary>
  /// True in two cases. The first is when adc holds and pj is clear. The second is when ade holds,
  /// pp is clear and native startup has not begun. The || lets the second group run only if the
  /// first is false.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool adf()
  {
    return adc() && !pj || ade() && !pp && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
  }

  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool adg()
  {
    return ph;
  }

  /// <summary>
  /// Zeroing pl turns adz into a no-op from then on.
  /// </summary>
  internal static void adi()
  {
    pl = 0;
  }

  /// <summary>
  /// Zeroing pc lets adz's once-only guard fire again.
  /// </summary>
  internal static void adj()
  {
    pc = 0;
  }

  internal static void adk()
  {
    pn = false;
  }

  internal static void adl()
  {
    Module1.po = default(b.Progress);
  }

  internal static void adm()
  {
    Module1.pe = default(b.Progress);
  }

  internal static void adn()
  {
    Module1.pq = default(b.Progress);
  }

  internal static void ado()
  {
    Module1.pg = default(b.Progress);
  }

  /// <summary>
  /// The failure text is stored before adh runs, so a caught failure that reads the message back
  /// through aee reports this step.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal static unsafe void adq(b.LanguageSupport* d)
  {
    aef((gl*)d, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
    adh();
  }

  /// <summary>
  /// Sets the message for this step, then registers adz so the unload events trigger the per-domain
  /// cleanup.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe void adu(b.LanguageSupport* d)
  {
    aef((gl*)d, "The C++ module failed to load during registration for the unload events.\n");
    acx(adz);
  }

  [System.Security.SecurityCritical]
  internal static void adw()
  {
    _app_exit_callback();
  }

  /// <summary>
  /// Process-wide exit step. It runs the exit callbacks, then clears pj and pp. If pm is set, it
  /// also calls _cexit and returns the native startup state to uninitialized, which adf checks. The
  /// cookie is ignored and the result is always 0.
  /// </summary>
  [System.Security.SecurityCritical]
  internal static unsafe int adx(void* cookie)
  {
    _exit_callback();
    pj = false;
    if (pm)
    {
      _cexit();
      __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
      pm = false;
    }
    pp = false;
    return 0;
  }

  /// <summary>
  /// Unload handler. It acts only when pl is nonzero and only for the first caller, because the
  /// Exchange on pc is atomic. It decrements the domain count pk. App-domain callbacks (adw) always
  /// run first, and process-level cleanup (ady) runs only when this was the last domain, with pk
  /// reaching 0.
  /// </summary>
  [System.Runtime.ConstrainedExecution.PrePrepareMethod]
  [System.Security.SecurityCritical]
  [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
  internal static void adz(object A_0, EventArgs A_1)
  {
    if (pl != 0 && Interlocked.Exchange(ref pc, 1) == 0)
    {
      bool lastDomain = Interlocked.Decrement(ref pk) == 0;
      adw();
      if (lastDomain)
      {
        ady();
      }
    }
  }

  /// <summary>
  /// Undoes the domain count taken by aed after a failed load, using the same steps as adz. If
  /// cleanup itself throws, acv raises a combined exception holding both failures.
  /// </summary>
  [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static unsafe void aea(b.LanguageSupport* d, Exception innerException)
  {
    try
    {
      bool lastDomain = Interlocked.Decrement(ref pk) == 0;
      adw();
      if (lastDomain)
      {
        ady();
      }
    }
    catch (Exception nestedException)
    {
      acv(innerException, nestedException);
    }
  }

  /// <summary>
  /// Sets up the message holder by allocating an empty GCHandle. aec frees it, and the two must
  /// pair so the handle is released.
  /// </summary>
  [System.Security.SecurityCritical]
  internal static unsafe b.LanguageSupport* aeb(b.LanguageSupport* d)
  {
    aeh((gl*)d);
    return d;
  }

  [System.Security.SecurityCritical]
  internal static unsafe void aec(b.LanguageSupport* d)
  {
    aeg((gl*)d);
  }

  /// <summary>
  /// Load entry point. It sets a general failure message, counts this domain in pk, and then runs
  /// adv.
  /// </summary>
  [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static unsafe void aed(b.LanguageSupport* d)
  {
    bool result = false;
    RuntimeHelpers.PrepareConstrainedRegions();
    try
    {
      aef((gl*)d, "The C++ module failed to load.\n");
      // The empty try with a finally inside a constrained region makes the increment and the
      // result flag happen together, so the catch knows exactly whether pk must be undone.
      RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
      }
      finally
      {
        Interlocked.Increment(ref pk);
        result = true;
      }
      adv(d);
    }
    catch (Exception innerException)
    {
      // The count is rolled back only if it was taken. acw then always throws ModuleLoadException
      // with the most recently stored message. If aea throws first, its combined exception
      // propagates and acw is not reached.
      if (result)
      {
        aea(d, innerException);
      }
      acw(aee((gl*)d), innerException);
    }
  }

  /// <summary>
  /// Returns the handle's target as a string. Right after aeh the target is null, so this returns
  /// null until aef stores text.
  /// </summary>
  [System.Security.SecuritySafeCritical]
  internal unsafe static string aee(gl* d)
  {
    return (string)((GCHandle)d->_handle).Target;
  }

  /// <summary>
  /// Replaces the handle's target with t and returns d, so the call can sit inside other calls.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe gl* aef(gl* d, string t)
  {
    GCHandle handle = (GCHandle)d->_handle;
    handle.Target = t;
    return d;
  }

  /// <summary>
  /// Frees the handle and zeroes the stored value, so the holder no longer refers to a live handle.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal unsafe static void aeg(gl* d)
  {
    ((GCHandle)d->_handle).Free();
    d->_handle = 0;
  }

  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecuritySafeCritical]
  internal static unsafe gl* aeh(gl* d)
  {
    d->_handle = (IntPtr)GCHandle.Alloc(null);
    return d;
  }

  /// <summary>
  /// Rebuilds the GCHandle from the raw value in qd, or returns null when nothing is stored. The
  /// ValueType return type is what allows null here.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static ValueType aei()
  {
    if (qd != null)
    {
      return GCHandle.FromIntPtr((IntPtr)qd);
    }
    return null;
  }

  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static void aej(object value)
  {
    qd = null;
    aek(value);
  }

  /// <summary>
  /// True when ael reports a current value. aeo and aeq rely on this test.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aen()
  {
    return ael() != null;
  }

  /// <summary>
  /// Reference-counted acquire. If nothing is present, a fresh object is installed through aej and
  /// the count restarts at 0. Every call then adds one, so the first call leaves qe at 1. Each call
  /// must be matched by aep.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static void aeo()
  {
    if (!aen())
    {
      aej(new object());
      qe = 0;
    }
    qe++;
  }

  /// <summary>
  /// Reference-counted release. When the count reaches 0, aem tears down what aeo installed.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static void aep()
  {
    qe--;
    if (qe == 0)
    {
      aem();
    }
  }

  /// <summary>
  /// Acquires a reference, then reports whether a value is now present. A true result must be
  /// balanced by aer.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool aeq()
  {
    aeo();
    return aen();
  }

  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static void aer()
  {
    aep();
  }

  /// <summary>
  /// Sets up the process exit list when aeq succeeds: 256 bytes for 32 pointer slots, with start
  /// and end equal so the list is empty. It returns 1 on success and 0 if aeq reports nothing
  /// present.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static int _initatexit_m()
  {
    int result = 0;
    if (aeq())
    {
      // The block is stored in encoded form, so readers must call DecodePointer before walking it.
      // AllocHGlobal throws instead of returning null when memory runs out.
      qb = (void**)EncodePointer(Marshal.AllocHGlobal(256).ToPointer());
      qf = qb;
      qc = 32uL;
      result = 1;
    }
    return result;
  }

  /// <summary>
  /// Same setup as _initatexit_m but for the app-domain exit list. It returns 1 even when aeq fails
  /// and nothing is allocated.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal unsafe static int _initatexit_app_domain()
  {
    if (aeq())
    {
      Module1.__onexitbegin_app_domain = (void**)EncodePointer(Marshal.AllocHGlobal(256).ToPointer());
      Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
      Module1.__exit_list_size_app_domain = 32uL;
    }
    return 1;
  }

  /// <summary>
  /// Handle of the module that defines b.ThisModule, used by aet to resolve method tokens.
  /// </summary>
  [System.Diagnostics.DebuggerStepThrough]
  internal static ModuleHandle aes()
  {
    return typeof(b.ThisModule).Module.ModuleHandle;
  }

  /// <summary>
  /// Treats the pointer's numeric value as a metadata token in this module. It resolves that token
  /// to a method and returns the method's native entry address as a callable pointer.
  /// </summary>
  [System.Security.SecurityCritical]
  [System.Diagnostics.DebuggerStepThrough]
  internal static unsafe delegate*<void*> aet(delegate*<void*> methodToken)
  {
    return (delegate*<void*>)aes().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer().ToPointer();
  }
}
