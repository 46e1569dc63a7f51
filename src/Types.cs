using System.Runtime.InteropServices;

internal struct BarBeatTracker
{
}

internal struct TempoTrackV2
{
}

internal struct DownBeat
{
  internal int bpb;
}

/// <summary>
/// A GCHandle of the message string, kept as a pointer-sized integer (aee to aeh).
/// </summary>
internal struct gl
{
  internal nint _handle;
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct _s__ThrowInfo
{
}

internal struct __std_exception_data
{
}

internal enum __scrt_native_startup_state
{
  uninitialized,
  initializing,
  initialized
}

namespace _VampPlugin.Vamp
{
  internal struct RealTime
  {
    internal int sec;

    internal int nsec;
  }

  internal struct PluginBase
  {
    [System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Size = 176)]
    internal struct ParameterDescriptor
    {
    }
  }

  internal struct Plugin
  {
    internal enum InputDomain
    {
      TimeDomain = 0,
      FrequencyDomain = 1
    }

    [System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Size = 80)]
    internal struct Feature
    {
    }

    [System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Size = 200)]
    internal struct OutputDescriptor
    {
    }
  }
}

namespace msclr.interop.details
{
  /// <summary>
  /// The char buffer that acd gives back through aeu.
  /// </summary>
  internal unsafe struct gh
  {
    internal sbyte* _ptr;
  }
}
