using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

/// <summary>
/// Starts and stops the module, so its tests run one at a time (xunit.runner.json).
/// </summary>
public unsafe class ModuleTests
{
  static readonly string Folder = Path.GetDirectoryName(typeof(ModuleTests).Assembly.Location);

  static string ran = "";

  static void First() => ran += "1";

  static void Second() => ran += "2";

  static void AssertLoaded()
  {
    Assert.Equal(1, Module1.pl);
    Assert.Equal(1, Module1.pk);
    Assert.True(Module1.pj && Module1.pp && Module1.pn && Module1.ph);
    void** processList = (void**)Module1.DecodePointer(Module1.qb);
    void** domainList = (void**)Module1.DecodePointer(Module1.__onexitbegin_app_domain);
    Assert.True(processList != null && processList == Module1.DecodePointer(Module1.qf));
    Assert.True(domainList != null && domainList == Module1.DecodePointer(Module1.__onexitend_app_domain));
    Assert.Equal((32uL, 32uL), (Module1.qc, Module1.__exit_list_size_app_domain));
    Assert.Equal(2, Module1.qe);
    Assert.Contains(b.ModuleUninitializer._ModuleUninitializer.handlers, h => h.Method.Name == nameof(Module1.adz));
  }

  [Fact]
  public void LoadingTheDllStartsTheModule()
  {
    AssertLoaded();
  }

  [Fact]
  public void ShutdownRunsTheExitListsOnceAndALoadStartsAgain()
  {
    void** entry = (void**)Module1.DecodePointer(Module1.qf);
    entry[0] = Module1.EncodePointer((delegate*<void>)&First);
    entry[1] = Module1.EncodePointer((delegate*<void>)&Second);
    Module1.qf = (void**)Module1.EncodePointer(entry + 2);
    ran = "";

    Module1.adz(null, EventArgs.Empty);
    Assert.Equal("21", ran);
    Assert.True(Module1.qb == null && Module1.qf == null);
    Assert.True(Module1.__onexitbegin_app_domain == null && Module1.__onexitend_app_domain == null);
    Assert.False(Module1.pj || Module1.pp || Module1.pm);
    Assert.Equal(__scrt_native_startup_state.uninitialized, Module1.__scrt_current_native_startup_state);
    Assert.Equal((0, 0), (Module1.pk, Module1.qe));
    Assert.True(Module1.qd == null);

    Module1.adz(null, EventArgs.Empty);
    Assert.Equal("21", ran);
    Assert.Equal(0, Module1.pk);

    Module1.rc();
    AssertLoaded();
  }

  [Fact]
  public void AetResolvesATokenToItsEntryPoint()
  {
    MethodInfo method = typeof(Module1).GetMethod(nameof(Module1.abx), BindingFlags.Static | BindingFlags.NonPublic);
    Assert.True(Module1.aet((delegate*<void*>)method.MetadataToken) == (void*)method.MethodHandle.GetFunctionPointer());
  }

  [Fact]
  public void AnotherDomainLoadsTheModuleItself()
  {
    Assert.Equal("loaded in another domain", InDomain(Folder, IntPtr.Zero));
  }

  /// <summary>
  /// The lock handle that the other domain finds in qd is this domain's, which Mono refuses there, so
  /// the set-up of the default domain's part fails.
  /// </summary>
  [Fact]
  public void AFailedLoadReportsItsStage()
  {
    GCHandle handle = GCHandle.Alloc(new object());
    try
    {
      Assert.Equal("ModuleLoadException: The C++ module failed to load while attempting to initialize the default appdomain.\n ArgumentException, pk 0", InDomain(Folder, GCHandle.ToIntPtr(handle)));
    }
    finally
    {
      handle.Free();
    }
  }

  /// <summary>
  /// Runs the load sequence in a new domain whose base folder is the one given (Mono runs the module
  /// initializer only in the first domain), with the lock handle given in qd, and tells what came of it.
  /// </summary>
  static string InDomain(string folder, IntPtr lockHandle)
  {
    AppDomain domain = AppDomain.CreateDomain("other", null, new AppDomainSetup { ApplicationBase = folder });
    try
    {
      domain.SetData("qd", lockHandle);
      domain.DoCallBack(LoadHere);
      return (string)domain.GetData("result");
    }
    finally
    {
      AppDomain.Unload(domain);
    }
  }

  static void LoadHere()
  {
    string result;
    try
    {
      Module1.qd = ((IntPtr)AppDomain.CurrentDomain.GetData("qd")).ToPointer();
      Module1.rc();
      result = Module1.pl == 1 && Module1.pk == 1 && Module1.pj && !Module1.pn && !Module1.ph && Module1.__onexitbegin_app_domain != null
        ? "loaded in another domain"
        : "not loaded";
    }
    catch (Exception e)
    {
      result = e.GetType().Name + ": " + e.Message + " " + e.InnerException?.GetType().Name + ", pk " + Module1.pk;
    }
    AppDomain.CurrentDomain.SetData("result", result);
  }
}
