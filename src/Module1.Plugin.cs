using System;

internal partial class Module1
{
  internal static unsafe void rn(_VampPlugin.Vamp.RealTime* d, int sec, int nsec)
  {
    d->sec = sec;
    d->nsec = nsec;
  }

  /// <summary>
  /// The allocators' path for a count over their limit, or a size that would wrap: bad array new
  /// length.
  /// </summary>
  internal static void qp()
  {
    throw new OutOfMemoryException("bad array new length");
  }

  /// <summary>
  /// The allocators' path for 4096 bytes or more. The block returned is 32-byte aligned, and the
  /// pointer just before it holds the address of the raw block, which qz gives back. 39 spare bytes
  /// leave room for that pointer and the alignment.
  /// </summary>
  internal static unsafe void* qy(ulong bytes)
  {
    if (bytes + 39 <= bytes)
    {
      qp();
    }
    void* raw = @new(bytes + 39);
    void** ptr = (void**)(((ulong)raw + 39) & ~31uL);
    ptr[-1] = raw;
    return ptr;
  }

  /// <summary>
  /// Gives back a block of the allocators: one of 4096 bytes or more through the raw address that qy
  /// stored before it.
  /// </summary>
  internal static unsafe void qz(void* ptr, ulong bytes)
  {
    if (bytes >= 4096)
    {
      bytes += 39;
      ptr = ((void**)ptr)[-1];
    }
    delete(ptr, bytes);
  }

  /// <summary>
  /// Gives a vector's storage back through qz and clears its three pointers (first, last, end).
  /// </summary>
  internal static unsafe void ra(void** d)
  {
    qz(d[0], (ulong)((byte*)d[2] - (byte*)d[0]));
    d[0] = d[1] = d[2] = null;
  }

  internal static unsafe void uy(std.ct* d)
  {
    ra((void**)d);
  }

  internal static unsafe void vb(std.cr* d)
  {
    ra((void**)d);
  }

  internal static unsafe void vc(std.cv* d)
  {
    ra((void**)d);
  }

  internal static unsafe void ve(std.am* d)
  {
    ra((void**)d);
  }

  internal static unsafe void vg(std.ak* d)
  {
    ra((void**)d);
  }

  internal static unsafe void vh(std.al* d)
  {
    ra((void**)d);
  }

  internal static unsafe void xi(std.di* d)
  {
    ra((void**)d);
  }

  internal static unsafe void xy(void* d)
  {
    ra((void**)d);
  }

  internal static unsafe void za(std.ec* d)
  {
    ra((void**)d);
  }

  internal static unsafe void zc(std.eb* d)
  {
    ra((void**)d);
  }

  /// <summary>
  /// Gives back every node of the list, its head node among them, and clears head and size. The ring
  /// is cut before the head, so the walk from the head ends at null.
  /// </summary>
  internal static unsafe void vu(std.cy* d, std.cz* _Al)
  {
    std.dg* node = d->_Myhead;
    node->_Prev->_Next = null;
    while (node != null)
    {
      std.dg* next = node->_Next;
      qz(node, 64uL);
      node = next;
    }
    d->_Myhead = null;
    d->_Mysize = 0uL;
  }

  /// <summary>
  /// Appends the int. When the storage is full it grows by half (to one at least) through zl, with the
  /// vector's own address as the allocator, and the old block is given back through qz.
  /// </summary>
  internal static unsafe void yx(std.ct* d, int* _Val)
  {
    if (d->_Mylast == d->_Myend)
    {
      ulong size = (ulong)(d->_Mylast - d->_Myfirst);
      ulong capacity = size + Math.Max(size / 2, 1uL);
      int* first = zl((std.dd*)d, capacity);
      memmove(first, d->_Myfirst, size * 4);
      ra((void**)d);
      d->_Myfirst = first;
      d->_Mylast = first + size;
      d->_Myend = first + capacity;
    }
    *d->_Mylast++ = *_Val;
  }
}
