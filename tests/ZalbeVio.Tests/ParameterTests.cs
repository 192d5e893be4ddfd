using System;
using System.Data;
using System.Runtime.InteropServices;
using Xunit;

// Data-parameter properties, managed handles, native pointer holders.
public unsafe class ParameterTests
{
    [Fact]
    public void ParameterKeepsWhatIsSetOnIt()
    {
        var parameter = new BelretecDbParameterImp();
        // No setter exists for nullable, so the field is set directly.
        parameter.m_Parameter.m_IsNullable = true;
        // Both names need a string manager before they are assigned.
        Module1.InitStringManager(&parameter.m_Parameter.m_ParameterName);
        Module1.InitStringManager(&parameter.m_Parameter.m_SourceColumn);
        var type = DbType.Int64;
        var direction = ParameterDirection.InputOutput;
        var version = DataRowVersion.Original;
        Module1.SetParameterDbType(&parameter, &type);
        Module1.SetParameterDirection(&parameter, &direction);
        Module1.SetParameterRowVersion(&parameter, &version);
        Assert.Equal(DbType.Int64, Module1.GetParameterDbType(&parameter));
        Assert.Equal(ParameterDirection.InputOutput, Module1.GetParameterDirection(&parameter));
        Assert.Equal(DataRowVersion.Original, Module1.GetParameterRowVersion(&parameter));
        Assert.True(Module1.IsParameterNullable(&parameter));

        StringBufferHandle text;
        Module1.InitStringManager(&text);
        fixed (char* name = "@altitude")
        {
            Module1.AssignWideString(&text, name);
        }

        Module1.SetParameterName(&parameter, &text);
        Module1.SetParameterSourceColumn(&parameter, &text);
        // Freeing the source after the two sets shows the parameter keeps its own reference to the
        // text.
        Module1.FreeCStringBuffer(&text);
        Assert.Equal("@altitude", Module1.CString2String(&parameter.m_Parameter.m_ParameterName));
        Assert.Equal("@altitude", Module1.CString2String(&parameter.m_Parameter.m_SourceColumn));

        var value = stackalloc byte[24];
        Marshal.GetNativeVariantForObject("FL350", (IntPtr)value);
        Module1.SetParameterValue(&parameter, (_variant_t*)value);
        // Clearing the source VARIANT after the set must leave the parameter's value intact.
        Module1.ClearVariantValue((_variant_t*)value);
        // Assigning the value to itself must keep it.
        Module1.SetParameterValue(&parameter, &parameter.m_Parameter.m_Value);
        Assert.Equal("FL350", Module1.VARIANT2Object(&parameter.m_Parameter.m_Value));
    }

    private sealed class Resource : IDisposable
    {
        public bool Disposed;

        public void Dispose() => Disposed = true;
    }

    [Fact]
    public void HandleTargetIsReadReplacedAndFreed()
    {
        var old = new Resource();
        var handle = new AnchorHandle { _handle = (void*)GCHandle.ToIntPtr(GCHandle.Alloc(old)) };
        Assert.Same(old, Module1.GetGCHandleTarget(&handle));
        // Replacing with the same target does not dispose it.
        Module1.ReplaceHandleTarget((msclr.AutoHandle*)&handle, old);
        Assert.False(old.Disposed);
        var replacement = new Resource();
        // A different target disposes the old one before the handle holds the new one.
        Module1.ReplaceHandleTarget((msclr.AutoHandle*)&handle, replacement);
        Assert.True(old.Disposed);
        Assert.Same(replacement, Module1.GetGCHandleTarget(&handle));
        Module1.SetGCHandleTarget(&handle, "set");
        Assert.Equal("set", Module1.GetGCHandleTarget(&handle));
        Module1.FreeGCHandle(&handle);
        Assert.True(handle._handle == null);
    }

    [Fact]
    public void HoldersGiveThePointerTheyHold()
    {
        // Each holder is one pointer at offset 0, so a long stands in for it.
        var held = (long)0x1234;
        Assert.True(Module1.GetFactoryFromHolder((std.FactoryHolder*)&held) == (void*)held);
        Assert.True(Module1.GetFactoryFromPointer((std.FactoryPointer*)&held) == (void*)held);
        Assert.True(Module1.GetCommandPointer((std.CommandPointer*)&held) == (void*)held);
        Assert.True(Module1.GetParameterPointer((std.ParameterPointer*)&held) == (void*)held);
        Assert.True(Module1.GetObjectPointer((std.ObjectPointer*)&held) == (void*)held);
    }
}
