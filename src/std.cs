using System.Runtime.InteropServices;

/// <summary>
/// The C++ standard library types as this module's native half lays them out. A vector is three
/// pointers: its first element, one past its last, and the end of its storage.
/// </summary>
namespace std
{
  internal unsafe struct ct
  {
    internal int* _Myfirst;

    internal int* _Mylast;

    internal int* _Myend;
  }

  internal unsafe struct cv
  {
    internal double* _Myfirst;

    internal double* _Mylast;

    internal double* _Myend;
  }

  internal unsafe struct am
  {
    internal float* _Myfirst;

    internal float* _Mylast;

    internal float* _Myend;
  }

  internal unsafe struct cr
  {
    internal void* _Myfirst;

    internal void* _Mylast;

    internal void* _Myend;
  }

  internal unsafe struct ak
  {
    internal void* _Myfirst;

    internal void* _Mylast;

    internal void* _Myend;
  }

  internal unsafe struct al
  {
    internal void* _Myfirst;

    internal void* _Mylast;

    internal void* _Myend;
  }

  internal unsafe struct di
  {
    internal void* _Myfirst;

    internal void* _Mylast;

    internal void* _Myend;
  }

  internal unsafe struct ec
  {
    internal void* _Myfirst;

    internal void* _Mylast;

    internal void* _Myend;
  }

  internal unsafe struct eb
  {
    internal void* _Myfirst;

    internal void* _Mylast;

    internal void* _Myend;
  }

  internal struct dl
  {
    internal di _Myval;
  }

  /// <summary>
  /// A list: its head node, which links the first and last nodes in a ring, then its size.
  /// </summary>
  internal struct ad
  {
    internal cu _Mypair;
  }

  internal struct cu
  {
    internal cy _Myval2;
  }

  internal unsafe struct cy
  {
    internal dg* _Myhead;

    internal ulong _Mysize;
  }

  /// <summary>
  /// A list node: next, previous, then the value.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Size = 64)]
  internal unsafe struct dg
  {
    internal dg* _Next;

    internal dg* _Prev;
  }

  /// <summary>
  /// dm, dn, ef, eg and gk each guard one container, freed unless the guard is cleared first.
  /// </summary>
  internal unsafe struct dm
  {
    internal al* _Target;
  }

  internal unsafe struct dn
  {
    internal am* _Target;
  }

  internal unsafe struct ef
  {
    internal cv* _Target;
  }

  internal unsafe struct eg
  {
    internal ct* _Target;
  }

  internal unsafe struct gk
  {
    internal void* _Target;
  }

  internal unsafe struct gf
  {
    internal _VampPlugin.Vamp.Plugin.Feature* _Ptr;
  }

  internal unsafe struct gi
  {
    internal dg* _Ptr;
  }

  [System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Size = 32)]
  internal struct ai
  {
  }

  internal struct au
  {
    internal struct _Bxty
    {
    }
  }

  internal struct cz
  {
  }

  internal struct cx
  {
  }

  internal struct db
  {
  }

  internal struct dc
  {
  }

  internal struct aw
  {
  }

  internal struct ax
  {
  }

  internal struct ay
  {
  }

  internal struct dd
  {
  }

  internal struct ed
  {
  }

  internal struct ee
  {
  }

  internal struct ar
  {
  }

  internal struct ao
  {
  }

  internal struct ap
  {
  }

  internal struct aq
  {
  }

  internal struct an
  {
  }

  internal struct ios_base
  {
  }

  internal struct _Container_base0
  {
  }
}
