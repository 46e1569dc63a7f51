using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
  /// <summary>
  /// The per-process part (the exit list) is initialized.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static bool pj;

  /// <summary>
  /// The native part is initialized.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static bool pp;

  /// <summary>
  /// This module started the native part, so adx owes _cexit.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static bool pm;

  /// <summary>
  /// The module was entered from the default domain; adg reads it.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static bool ph;

  /// <summary>
  /// The number of domains that loaded the module, changed only through Interlocked.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static int pk;

  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static unsafe void** qb;

  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static unsafe void** qf;

  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static ulong qc;

  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static __scrt_native_startup_state __scrt_current_native_startup_state;

  /// <summary>
  /// No DllMain runs here, so the reason is none.
  /// </summary>
  [System.Runtime.CompilerServices.FixedAddressValueType]
  internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

  /// <summary>
  /// The module has a per-process part: its exit list.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool adc()
  {
    return true;
  }

  /// <summary>
  /// The module has a native part: its imports.
  /// </summary>
  [return: MarshalAs(UnmanagedType.U1)]
  internal static bool ade()
  {
    return true;
  }

  /// <summary>
  /// Sets up the default domain's part: the native part, then the per-process part, each once.
  /// </summary>
  [System.Security.SecurityCritical]
  internal static void adh()
  {
    if (ade() && !pp)
    {
      pe = b.Progress.Started;
      __scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
      pp = true;
      pm = true;
      pe = b.Progress.Finished;
    }
    if (adc() && !pj)
    {
      pq = b.Progress.Started;
      _initatexit_m();
      pj = true;
      pq = b.Progress.Finished;
    }
  }

  /// <summary>
  /// The load that aed wraps: re-arms the per-domain state, sets up the default domain's part where
  /// it is needed, then this domain's part, and registers adz for the unload.
  /// </summary>
  [System.Security.SecurityCritical]
  internal static unsafe void adv(b.LanguageSupport* d)
  {
    adi();
    adj();
    adk();
    adl();
    adm();
    adn();
    ado();
    pn = AppDomain.CurrentDomain.IsDefaultAppDomain();
    if (pn)
    {
      ph = true;
      adh();
    }
    else if (adf())
    {
      adq(d);
    }
    pg = b.Progress.Started;
    _initatexit_app_domain();
    pg = b.Progress.Finished;
    pl = 1;
    adu(d);
  }

  [System.Security.SecurityCritical]
  internal static unsafe void ady()
  {
    if (adg())
    {
      adx(null);
    }
  }

  [System.Security.SecurityCritical]
  internal static unsafe void _exit_callback()
  {
    rb(ref qb, ref qf);
  }

  [System.Security.SecurityCritical]
  internal static unsafe void _app_exit_callback()
  {
    rb(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
  }

  /// <summary>
  /// When the exit list is set up, runs each function recorded in it, last first, then frees the
  /// list, clears both of its encoded ends and releases the lock reference that its set-up took.
  /// </summary>
  [System.Security.SecurityCritical]
  internal static unsafe void rb(ref void** begin, ref void** end)
  {
    if (begin == null)
    {
      return;
    }
    void** first = (void**)DecodePointer(begin);
    for (void** entry = (void**)DecodePointer(end); --entry >= first;)
    {
      ((delegate*<void>)DecodePointer(*entry))();
    }
    Marshal.FreeHGlobal((IntPtr)first);
    begin = null;
    end = null;
    aer();
  }

  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static unsafe void aek(object value)
  {
    qd = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
  }

  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static object ael()
  {
    ValueType handle = aei();
    return handle == null ? null : ((GCHandle)handle).Target;
  }

  [System.Diagnostics.DebuggerStepThrough]
  [System.Security.SecurityCritical]
  internal static unsafe void aem()
  {
    ((GCHandle)aei()).Free();
    qd = null;
  }

  /// <summary>
  /// The module's start, as a C++/CLI module constructor does it: loads the module with the message
  /// of each stage in a LanguageSupport on the stack, then frees that message.
  /// </summary>
  [System.Runtime.CompilerServices.ModuleInitializer]
  [System.Security.SecurityCritical]
  internal static unsafe void rc()
  {
    b.LanguageSupport languageSupport;
    aeb(&languageSupport);
    try
    {
      aed(&languageSupport);
    }
    finally
    {
      aec(&languageSupport);
    }
  }
}

namespace System.Runtime.CompilerServices
{
  /// <summary>
  /// Declared here because net48 lacks it; the compiler only needs the name.
  /// </summary>
  [System.AttributeUsage(System.AttributeTargets.Method, Inherited = false)]
  internal sealed class ModuleInitializerAttribute : Attribute
  {
  }
}
