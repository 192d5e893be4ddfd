using System;
using System.Runtime.InteropServices;
using Xunit;

// Checked copies, native buffers and containers, wide-char algorithms, token splitting.
public unsafe class BufferTests
{
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void CheckedCopyCopiesOrReportsTheFault(bool isChecked)
    {
        // Both copy functions must keep the same contract, so each case runs against both.
        Func<IntPtr, ulong, IntPtr, ulong, int> copy = (d, ds, s, ss) => isChecked
            ? Module1.SafeMemoryCopyChecked((void*)d, ds, (void*)s, ss)
            : Module1.SafeMemoryCopy((void*)d, ds, (void*)s, ss);
        var source = stackalloc byte[] { 1, 2, 3 };
        var dest = stackalloc byte[3];
        Assert.Equal(0, copy((IntPtr)dest, 3, (IntPtr)source, 3));
        Assert.Equal(3, dest[2]);
        // Zero lengths with null pointers succeed and copy nothing.
        Assert.Equal(0, copy(IntPtr.Zero, 0, IntPtr.Zero, 0));
        // A null destination with a nonzero size gives 22 (EINVAL) and also sets errno.
        Assert.Equal(22, copy(IntPtr.Zero, 3, (IntPtr)source, 3));
        Assert.Equal(22, *Module1._errno());
        Assert.Equal(22, copy((IntPtr)dest, 3, IntPtr.Zero, 3));
        // A destination shorter than the source gives 34 (ERANGE) and sets errno.
        Assert.Equal(34, copy((IntPtr)dest, 2, (IntPtr)source, 3));
        Assert.Equal(34, *Module1._errno());
    }

    [Fact]
    public void WideRangeCopyReturnsTheEndOfTheCopy()
    {
        var source = stackalloc char[] { 'a', 'b', 'c' };
        var dest = stackalloc char[3];
        // The return is one past the last char written, here dest + 3.
        Assert.True(Module1.CopyWideRange(source, source + 3, dest) == dest + 3);
        Assert.Equal("abc", new string(dest, 0, 3));
    }

    [Fact]
    public void BuffersAreNullSmallOrAlignedAndBoundedByMaxSize()
    {
        // A count of zero allocates nothing and returns null.
        Assert.True(Module1.AllocateVariantBuffer(null, 0) == null);
        var small = (byte*)Module1.AllocateVariantBuffer(null, 2);
        var big = Module1.AllocateVariantBuffer(null, 200);
        // Large blocks are 32-byte aligned. The 2-element block is not checked for alignment.
        Assert.Equal(0L, (long)big % 32);
        // A count above the maximum throws OutOfMemoryException before any byte-size multiply
        // could wrap.
        Assert.Throws<OutOfMemoryException>(() => (IntPtr)Module1.AllocateVariantBuffer(null, Module1.GetVariantVectorMaxSize(null) + 1));
        Marshal.GetNativeVariantForObject("owned", (IntPtr)small);
        Marshal.GetNativeVariantForObject(1.5, (IntPtr)(small + 24));
        // The vector is begin, last and end. Two 24-byte VARIANTs make last and end both small +
        // 48. Destroying clears both VARIANTs, frees the block and nulls all three pointers.
        var vector = stackalloc void*[] { small, small + 48, small + 48 };
        Module1.DestroyVariantVector((std.VariantVector*)vector);
        Assert.True(vector[0] == null && vector[1] == null && vector[2] == null);
        // An empty vector (begin equal to last) with capacity for 200 still frees its block and is
        // nulled.
        vector[0] = vector[1] = big;
        vector[2] = (byte*)big + 200 * 24;
        Module1.DestroyVariantVector((std.VariantVector*)vector);
        Assert.True(vector[0] == null);
    }

    [Fact]
    public void DestroyedStringVectorReleasesItsCStrings()
    {
        var strings = Module1.AllocateAtlBuffer(null, 1);
        Module1.InitStringManager(strings);
        fixed (char* wide = "shared")
        {
            Module1.AssignWideString(strings, wide);
        }

        // The reference count is set to 2, so the release on destroy drops it to 1 and the shared
        // text survives to be checked.
        var references = (int*)((byte*)strings->m_pszData - 8);
        *references = 2;
        var vector = stackalloc void*[] { strings, strings + 1, strings + 1 };
        var holder = vector;
        Module1.DestroyStringArray((std.StringArrayHolder*)&holder);
        Assert.Equal(1, *references);
        Assert.True(vector[0] == null);
    }

    private static string Read(std.WideString* s) => new string(s->_Myres > 7 ? *(char**)s->_Buf : s->_Buf, 0, (int)s->_Mysize);

    private static void Set(std.WideString* s, string text)
    {
        // Capacity is never below 7, as in the short form of std::wstring.
        var source = new std.WideString { _Mysize = (ulong)text.Length, _Myres = text.Length > 7 ? (ulong)text.Length : 7 };
        // The appended terminator lets the short copy take len + 1 chars, which is at most 16
        // bytes for len 7.
        fixed (char* chars = text + "\0")
        {
            if (text.Length > 7)
            {
                *(char**)source._Buf = chars;
            }
            else
            {
                Buffer.MemoryCopy(chars, source._Buf, 16, (text.Length + 1) * 2);
            }

            // The call stays inside fixed because a long source points into the pinned string.
            Module1.CopyWideString(s, &source);
        }
    }

    [Fact]
    public void WideStringsAndTheirListsCopyShortAndLongText()
    {
        var texts = stackalloc std.WideString[2];
        Set(texts, "VOR");
        Set(texts + 1, "instrument landing system");
        var copy = new std.WideString();
        // Tidy puts the zeroed struct into the empty short state (capacity 7) before it is
        // assigned to.
        Module1.TidyWideString(&copy);
        Module1.AssignWideStringObject(&copy, texts + 1);
        Assert.Equal("instrument landing system", Read(&copy));
        Module1.AssignWideStringObject(&copy, texts);
        Assert.Equal("VOR", Read(&copy));

        // The list is begin, last and end over two 32-byte WideStrings.
        var list = stackalloc void*[] { texts, texts + 2, texts + 2 };
        var other = stackalloc void*[3];
        Module1.AssignStringObject((std.StringList*)other, (std.StringList*)list);
        Assert.Equal("instrument landing system", Read((std.WideString*)other[0] + 1));
        var holder = other;
        Module1.DestroyStdBuffer((std.StringListHolder*)&holder);
        Assert.True(other[0] == null && other[1] == null);
        var block = &copy;
        Module1.DestroyStdBlock((std.WideStringHolder*)&block);
        Assert.Equal(0uL, copy._Mysize);
    }

    [Fact]
    public void WideCharsSortSearchAndCompare()
    {
        var chars = stackalloc char[] { 'z', 'm', 'a' };
        Module1.SortThreeWideChars(chars, chars + 1, chars + 2, default);
        Assert.Equal("amz", new string(chars, 0, 3));
        var c = 'm';
        Assert.True(Module1.ContainsWideChar(chars, chars + 3, &c, default));
        c = 'n';
        Assert.False(Module1.ContainsWideChar(chars, chars + 3, &c, default));
        // ContainsWideChar expects a sorted range, as left by SortThreeWideChars. '~' sorts after
        // all three chars, which checks a search that runs off the end.
        c = '~';
        Assert.False(Module1.ContainsWideChar(chars, chars + 3, &c, default));

        var other = stackalloc char[] { 'a', 'm', 'x' };
        std.CharRangeIterator At(char* p) => new std.CharRangeIterator { _Ptr = p };
        // The first two chars, "am", match. The third char or a longer second range makes them
        // unequal.
        Assert.True(Module1.RangesEqual(At(chars), At(chars + 2), At(other), At(other + 2)));
        Assert.False(Module1.RangesEqual(At(chars), At(chars + 3), At(other), At(other + 3)));
        Assert.False(Module1.RangesEqual(At(chars), At(chars + 2), At(other), At(other + 3)));
    }

    // A stored token finder: the sorted set in place (or a pointer to it past 16 chars), size, compress mode.
    private static long Finder(string sortedSet, bool compress)
    {
        // The finder is 48 bytes. It holds up to 16 sorted chars inline (or a pointer at offset 0
        // when longer), the set size at offset 32, and the mode at offset 40, where 0 merges
        // adjacent separators.
        var finder = (byte*)Module1.Allocate(48);
        var set = sortedSet.Length > 16 ? (char*)Module1.Allocate((ulong)sortedSet.Length * 2) : (char*)finder;
        for (var i = 0; i < sortedSet.Length; i++)
        {
            set[i] = sortedSet[i];
        }

        if (sortedSet.Length > 16)
        {
            *(char**)finder = set;
        }

        *(ulong*)(finder + 32) = (ulong)sortedSet.Length;
        *(int*)(finder + 40) = compress ? 0 : 1;
        return (long)finder;
    }

    /// <summary>
    /// With compress on, ", ," is one run from 1 to 4; without it the run stops at 2. With no
    /// separator the match is empty at the end (3, 3). The 18-char set takes the pointer form.
    /// </summary>
    [Theory]
    [InlineData(" ,", true, "a, ,b", 1, 4)]
    [InlineData(" ,", false, "a, ,b", 1, 2)]
    [InlineData(" ,", true, "abc", 3, 3)]
    [InlineData(" !#$%&()*+,-./0123", true, "ab 12c", 2, 5)]
    public void StoredFinderFindsTheNextSeparatorRun(string set, bool compress, string text, int begin, int end)
    {
        var finder = Finder(set, compress);
        var result = new AdapterHandle();
        fixed (char* chars = text)
        {
            Module1.InvokeFunctionBuffer(&result, (boost.detail.function.function_buffer*)&finder, new std.CharRangeIterator { _Ptr = chars }, new std.CharRangeIterator { _Ptr = chars + text.Length });
            Assert.Equal(begin, (int)(result.m_Begin._Ptr - chars));
            Assert.Equal(end, (int)(result.m_End._Ptr - chars));
        }

        // Destroy frees the finder and zeroes the holder.
        Module1.DestroyBoostDetail((boost.algorithm.detail.FinderHolder*)&finder);
        Assert.Equal(0L, finder);
    }

    [Fact]
    public void SplitIteratorsCompareByEofThenPosition()
    {
        var a = new boost.algorithm.SplitIteratorBase { m_bEof = true };
        var b = new boost.algorithm.SplitIteratorBase { m_bEof = true, m_Next = new std.CharRangeIterator { _Ptr = (char*)8 } };
        Assert.True(Module1.IteratorEqual((IteratorStateHandle*)&a, (IteratorStateHandle*)&b));
        b.m_bEof = false;
        Assert.True(Module1.IteratorNotEqual((boost.iterators.TransformIterator*)&a, (boost.iterators.TransformIterator*)&b));
        a.m_bEof = false;
        Assert.False(Module1.IteratorEqual((IteratorStateHandle*)&a, (IteratorStateHandle*)&b));
        a.m_Next = b.m_Next;
        Assert.True(Module1.IteratorEqual((IteratorStateHandle*)&a, (IteratorStateHandle*)&b));

        // Destroy needs a real heap finder to free.
        a.m_Finder.obj_ptr = (void*)Finder(" !#$%&()*+,-./0123", true);
        Module1.DestroyBoostIterator((boost.iterators.SplitIterator*)&a);
        Assert.True(a.m_Finder.obj_ptr == null);
    }
}
