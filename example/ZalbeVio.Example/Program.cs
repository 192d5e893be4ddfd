// Uses Module1 as the rest of the assembly does: the first call starts the module, then a few of its jobs run.
internal static class Program
{
    private static unsafe void Main()
    {
        System.Console.WriteLine("module started: references {0}, initializations {1}", Module1.ModuleReferenceCount, Module1.InitializationCount);

        StringBufferHandle text;
        // Initialized before assignment; FreeCStringBuffer below releases it after its text is
        // read back.
        Module1.InitStringManager(&text);
        fixed (char* source = "flight level 350")
        {
            // The literal stays pinned only inside this block, so the call must copy what it
            // needs.
            Module1.AssignWideString(&text, source);
        }

        System.Console.WriteLine("CString: \"{0}\"", Module1.CString2String(&text));
        Module1.FreeCStringBuffer(&text);

        var chars = stackalloc char[] { 'c', 'a', 'b' };
        // The pointers address adjacent stack slots, so the in-place sort reorders the buffer
        // printed below.
        Module1.SortThreeWideChars(chars, chars + 1, chars + 2, default(std.CharLess));
        System.Console.WriteLine("sorted: {0}", new string(chars, 0, 3));

        var variant = stackalloc byte[24];
        // Writes a native VARIANT holding the double into the stack buffer, which
        // ClearVariantValue clears after conversion.
        System.Runtime.InteropServices.Marshal.GetNativeVariantForObject(118.25, (System.IntPtr)variant);
        System.Console.WriteLine("VARIANT: {0}", Module1.VARIANT2Object((_variant_t*)variant));
        Module1.ClearVariantValue((_variant_t*)variant);

        try
        {
            // Only OutOfMemoryException is caught; any other exception leaves Main.
            Module1.MapErrnoToHResult(12);
        }
        catch (System.OutOfMemoryException e)
        {
            System.Console.WriteLine("errno 12: {0}", e.GetType().Name);
        }
    }
}
