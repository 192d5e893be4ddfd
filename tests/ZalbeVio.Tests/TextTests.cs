using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;

// CString text, string resources, HRESULT errors, VARIANT values.
public unsafe class TextTests
{
    [Fact]
    public void CStringTakesWideAndNarrowTextAndGivesItBack()
    {
        StringBufferHandle text;
        // A CString needs a string manager before use, and an unassigned one reads as "".
        Module1.InitStringManager(&text);
        Assert.Equal("", Module1.CString2String(&text));
        fixed (char* wide = "FL350")
        {
            Module1.AssignWideString(&text, wide);
        }

        Assert.Equal("FL350", Module1.CString2String(&text));
        // The narrow text carries its own terminator.
        fixed (byte* narrow = Encoding.ASCII.GetBytes("cleared for approach\0"))
        {
            Module1.AssignNarrowString(&text, (sbyte*)narrow);
        }

        Assert.Equal("cleared for approach", Module1.CString2String(&text));
        Module1.FreeCStringBuffer(&text);
    }

    [Fact]
    public void NullSourceEmptiesTheCString()
    {
        StringBufferHandle text;
        Module1.InitStringManager(&text);
        fixed (char* wide = "squawk")
        {
            Module1.AssignWideString(&text, wide);
        }

        // A null source empties the CString instead of failing, for both wide and narrow text.
        Module1.AssignWideString(&text, null);
        Assert.Equal("", Module1.CString2String(&text));
        fixed (char* wide = "squawk")
        {
            Module1.AssignWideString(&text, wide);
        }

        Module1.AssignNarrowString(&text, null);
        Assert.Equal("", Module1.CString2String(&text));
    }

    // A module image as Windows loads it (file offsets are RVAs) whose RT_STRING block 1 holds ids 0 to 15.
    private static IntPtr StringTableImage(params string[] strings)
    {
        // The layout follows PE32+. e_lfanew is 64, the magic 0x20B sits 24 bytes in, and the
        // resource directory entry is data directory 2, at 112 + 16 in the optional header. It
        // points at RVA 512.
        var stream = new MemoryStream();
        var w = new BinaryWriter(stream);
        w.Write(new byte[512]);
        stream.Position = 0x3C;
        w.Write(64);
        stream.Position = 64 + 24;
        w.Write((ushort)0x20B);
        stream.Position = 64 + 24 + 112 + 16;
        w.Write(512);
        stream.Position = 512;
        // Three directory levels: type 6, name 1, then language. Each has a 16-byte header with
        // one id entry. The offset is taken relative to 512 and points just past the entry. The
        // high bit marks a subdirectory, and the language level has none because it points at the
        // data entry.
        foreach (var id in new[] { 6, 1, 0x409 })
        {
            w.Write(new byte[14]);
            w.Write((ushort)1);
            w.Write(id);
            w.Write((int)(stream.Position + 4 - 512) | (id == 0x409 ? 0 : int.MinValue));
        }

        var table = new MemoryStream();
        var t = new BinaryWriter(table);
        // The block holds 16 length-prefixed strings without terminators. Missing ones are empty.
        for (var i = 0; i < 16; i++)
        {
            var s = i < strings.Length ? strings[i] : "";
            t.Write((ushort)s.Length);
            t.Write(Encoding.Unicode.GetBytes(s));
        }

        // The data entry gives the table's RVA just past its 16 bytes, the table size, and a zero
        // code page and reserved field.
        w.Write((int)stream.Position + 16);
        w.Write((int)table.Length);
        w.Write(0L);
        w.Write(table.ToArray());
        var image = Marshal.AllocHGlobal((int)stream.Length);
        Marshal.Copy(stream.ToArray(), 0, image, (int)stream.Length);
        return image;
    }

    [Fact]
    public void StringResourceIsFoundByIdAndAbsentOrEmptyOnesAreNull()
    {
        var image = (HINSTANCE__*)StringTableImage("", "Altitude", "", "Heading");
        var found = Module1.LoadStringResource(image, 3);
        Assert.Equal("Heading", new string(&found->achString, 0, found->nLength));
        // An empty string (id 2) and an id outside block 1 (id 20) both give null.
        Assert.True(Module1.LoadStringResource(image, 2) == null);
        Assert.True(Module1.LoadStringResource(image, 20) == null);
        Marshal.FreeHGlobal((IntPtr)image);
    }

    [Fact]
    public void ErrnoAndOverflowBecomeTheirManagedExceptions()
    {
        // 0 gives 0, and 80 comes back unchanged.
        Assert.Equal(0, Module1.MapErrnoToHResult(0));
        Assert.Equal(80, Module1.MapErrnoToHResult(80));
        // 12 (ENOMEM) throws OutOfMemoryException, 22 and 34 throw ArgumentException, and 5 throws
        // COMException.
        Assert.Throws<OutOfMemoryException>(() => Module1.MapErrnoToHResult(12));
        Assert.Throws<ArgumentException>(() => Module1.MapErrnoToHResult(22));
        Assert.Throws<ArgumentException>(() => Module1.MapErrnoToHResult(34));
        Assert.Throws<COMException>(() => Module1.MapErrnoToHResult(5));
        Assert.Equal(7, Module1.AddIntChecked(3, 4));
        // An int overflow throws ArithmeticException instead of wrapping.
        Assert.Throws<ArithmeticException>(() => Module1.AddIntChecked(int.MaxValue, 1));
        Assert.Throws<OutOfMemoryException>(() => Module1.ThrowOutOfMemory());
    }

    [Fact]
    public void VariantGivesItsNumberOrTextAndClearsToEmpty()
    {
        var variant = stackalloc byte[24];
        Marshal.GetNativeVariantForObject(42, (IntPtr)variant);
        Assert.Equal(42, Module1.VARIANT2Object((_variant_t*)variant));
        Marshal.GetNativeVariantForObject("runway 27", (IntPtr)variant);
        Assert.Equal("runway 27", Module1.VARIANT2Object((_variant_t*)variant));
        Module1.ClearVariantValue((_variant_t*)variant);
        // A cleared VARIANT reads as null.
        Assert.Null(Module1.VARIANT2Object((_variant_t*)variant));
    }
}
