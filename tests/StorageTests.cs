/*
 * Drives the module's allocators, vector growth, list release and stream put directly on raw
 * native memory, with no plugin in between.
 */
using System;
using Xunit;

public unsafe class StorageTests
{
  [Fact]
  public void AllocatorsTakeSmallLargeZeroAndOverLimitCounts()
  {
    int* small = Module1.zl(null, 4);
    Assert.True(small != null);
    small[3] = 3;
    // The count passed to qz is in bytes: 4 ints make 16, below the 4096 limit, so qz frees the
    // pointer as it is.
    Module1.qz(small, 16);

    int* large = Module1.zl(null, 2048);
    Assert.Equal(0uL, (ulong)large % 32);
    for (int i = 0; i < 2048; i++)
    {
      large[i] = i;
    }
    // 2048 ints make 8192 bytes, at least 4096, so qz reads the raw block address stored just
    // before the aligned pointer.
    Module1.qz(large, 8192);

    Assert.True(Module1.zl(null, 0) == null);
    // 2^62 ints of 4 bytes each would wrap a 64-bit size, so zl throws instead.
    Assert.Throws<OutOfMemoryException>(() => Module1.zl(null, 4611686018427387904L));
    Assert.Throws<OutOfMemoryException>(() => Module1.xc(null, 104811045873349725L));
  }

  [Fact]
  public void VectorGrowsThroughYwAndIsReleasedThroughUj()
  {
    std.ct vector = default;
    for (int i = 0; i < 1500; i++)
    {
      Module1.yw(&vector, &i);
    }
    Assert.Equal(1500, (int)(vector._Mylast - vector._Myfirst));
    Assert.True(vector._Myend >= vector._Mylast);
    for (int i = 0; i < 1500; i++)
    {
      Assert.Equal(i, vector._Myfirst[i]);
    }
    Module1.uj(&vector);
    Assert.True(vector._Myfirst == null && vector._Mylast == null && vector._Myend == null);
  }

  [Fact]
  public void ListIsReleasedThroughUe()
  {
    std.ad list;
    std.cy* val = &list._Mypair._Myval2;
    std.cz* allocator = Module1.uz(&list._Mypair);
    std.dg* head = Module1.wk(allocator, 1);
    // The head points to itself, making an empty ring. Each node is then linked in before the
    // head, that is, at the list's end.
    head->_Next = head->_Prev = head;
    for (int i = 0; i < 3; i++)
    {
      std.dg* node = Module1.wk(allocator, 1);
      node->_Next = head;
      node->_Prev = head->_Prev;
      head->_Prev->_Next = node;
      head->_Prev = node;
    }
    val->_Myhead = head;
    val->_Mysize = 3;
    Module1.ue(&list);
    Assert.True(val->_Myhead == null);
    Assert.Equal(0uL, val->_Mysize);
  }

  [Fact]
  public void SfPutsANulThroughTheStream()
  {
    sbyte* buffer = stackalloc sbyte[2];
    buffer[0] = 7;
    sbyte* next = buffer;
    // The stream's first field is taken as its put position. sf writes 0 there and moves it one
    // byte on.
    std.ao* stream = (std.ao*)&next;
    Assert.True(Module1.sf(stream) == stream);
    Assert.Equal(0, buffer[0]);
    Assert.True(next == buffer + 1);
  }
}
