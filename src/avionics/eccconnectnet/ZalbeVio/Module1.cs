internal partial class Module1
{
    /// <summary>
    /// Set to 1 by OnDomainUnload through Interlocked.Exchange, so only the first unload
    /// notification after initialization does the unload work. InitializeLanguageSupportCore puts
    /// it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int UninitializedFlag;

    /// <summary>
    /// Progress of each stage of InitializeLanguageSupportCore. A stage's field is set to Started
    /// before the stage and Finished after it, so a stage left at Started is the one that threw.
    /// All four progress fields are reset to default before any stage begins.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Language.Progress DefaultDomainProgress;

    /// <summary>
    /// Brackets the creation of the app-domain at-exit list in InitializeLanguageSupportCore.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Language.Progress AppDomainProgress;

    /// <summary>
    /// Incremented once by each run of InitializeLanguageSupportCore. OnDomainUnload does nothing
    /// while it is 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int InitializationCount;

    /// <summary>
    /// ResetShutdownPending clears it at the start of initialization.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool ShutdownPending;

    /// <summary>
    /// Brackets the increment of InitializationCount.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Language.Progress InitializationCountProgress;

    /// <summary>
    /// Brackets the subscription of OnDomainUnload through RegisterUnloadEvents.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static Language.Progress UnloadEventsProgress;

    /// <summary>
    /// Encoded (EncodePointer) pointer one past the last filled slot of the app-domain at-exit
    /// list. It must be decoded before use.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void** __onexitend_app_domain;

    /// <summary>
    /// Raw GCHandle value, from GCHandle.ToIntPtr, for the handle whose target is the lock object
    /// guarding the process at-exit list. It is null when no handle exists.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal unsafe static void* ManagedValueHandle;

    /// <summary>
    /// Number of live at-exit lists holding the lock object. Each list creation adds one and each
    /// run of a list takes one away. The handle is freed when the count returns to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int LockDepth;

    /// <summary>
    /// Capacity of the app-domain list in pointer slots. The value 32 matches the 256 bytes
    /// allocated, at 8 bytes per slot.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Encoded pointer to the first slot of the app-domain list. It is null while the list has not
    /// been created or after it has run.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void** __onexitbegin_app_domain;

    /// <summary>
    /// The at-exit lists keep their pointers only in encoded form. Every stored pointer must go
    /// through DecodePointer before it is read, written through or called, or a wrong address
    /// results.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Security.SecurityCritical]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Security.SecurityCritical]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    /// <summary>
    /// This is malloc from the C runtime, and its blocks go back through Deallocate (free). The
    /// at-exit lists come from Marshal.AllocHGlobal instead and are released with FreeHGlobal.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt.dll", EntryPoint = "malloc")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* Allocate(ulong bufSize);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SizedDelete(void* p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void delete(void* p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void SizedDeleteObject(std.RefCountObject* bufSize, ulong arg1);

    /// <summary>
    /// This is memmove, so source and destination may overlap. The size is a byte count, not an
    /// element count.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* memmove(void* p0, void* p1, ulong p2);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* GetProcessHeap();

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* HeapAlloc(void* p0, uint p1, ulong p2);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int HeapFree(void* p0, uint p1, void* p2);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* HeapReAlloc(void* p0, uint p1, void* p2, ulong p3);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ulong HeapSize(void* p0, uint p1, void* p2);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int HeapDestroy(void* p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int* _errno();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static void _invalid_parameter_noinfo();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe BelretecMgdException* ConstructManagedException(BelretecMgdException* ResultThrowSiteNoInline, StringBufferHandle* pExecution, StringBufferHandle* pPath, StringBufferHandle* pReference, StringBufferHandle* pOrgAx, int* __V8);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DisposeManagedException(BelretecMgdException* a);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe BelretecMgdSQLiteException* ConstructManagedSQLiteException(BelretecMgdSQLiteException* ResultThrowSiteNoInline, int* nError, StringBufferHandle* pExecution, StringBufferHandle* pPath, StringBufferHandle* pReference, StringBufferHandle* pOrgAx, int* __V8);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void DisposeManagedSQLiteException(BelretecMgdSQLiteException* a);

    [System.Runtime.InteropServices.DllImport("OLEAUT32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int VariantClear(tagVARIANT* pvarg);

    [System.Runtime.InteropServices.DllImport("OLEAUT32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void VariantInit(tagVARIANT* pvarg);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _com_issue_error(int arg0);

    [System.Runtime.InteropServices.DllImport("OLEAUT32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int VariantCopy(tagVARIANT* pvargDest, tagVARIANT* pvargSrc);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void __std_exception_destroy(__std_exception_data* a);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void __std_exception_copy(__std_exception_data* a, __std_exception_data* b);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static void _invalid_parameter_noinfo_noreturn();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void FreeNativeString(sbyte* p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void __CxxUnregisterExceptionObject(void* Cookie, int FrameDetection);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static int __CxxQueryExceptionSize();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __CxxDetectRethrow(void* a);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __CxxRegisterExceptionObject(void* Cookie, void* FrameInfo);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __CxxExceptionFilter(void* ExceptionPointers, void* TypeDescriptor, int CatchingTypeIdentifier, void* ThrowingModuleExceptionObjectFrameOffset);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe std.ObjectPointer* CopyStdObject(std.ObjectPointer* ResultThrowSiteNoInline);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int CopyWideMemory(char* _Destination, ulong _DestinationCount, char* _Source, ulong _SourceCount);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe HRSRC__* FindResourceW(HINSTANCE__* __formal, char* __formal1, char* __formal2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe HINSTANCE__* LoadStringModule(ATL.CAtlBaseModule* ResultThrowSiteNoInline, int nResID);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe HRSRC__* FindResourceExW(HINSTANCE__* __formal, char* __formal1, char* __formal2, ushort wLanguage);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* LoadResource(HINSTANCE__* __formal, HRSRC__* __formal1);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void* LockResource(void* hResData);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint SizeofResource(HINSTANCE__* __formal, HRSRC__* __formal1);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int MultiByteToWideChar(uint CodePage, uint Flags, sbyte* MultiByteStr, int MultiByteCount, char* WideCharStr, int WideCharCount);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* AllocateRaw(ulong size);

    /// <summary>
    /// This is free from the C runtime, the counterpart of Allocate.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt.dll", EntryPoint = "free")]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void Deallocate(void* p0);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int WideCharToMultiByte(uint CodePage, uint Flags, char* WideCharStr, int WideCharCount, sbyte* MultiByteStr, int MultiByteCount, sbyte* DefaultChar, int* UsedDefaultChar);

    [System.Runtime.InteropServices.DllImport("msvcp140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ulong GetLocaleIdHash(std.locale.id* _Stringize);

    [System.Runtime.InteropServices.DllImport("msvcp140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal extern static unsafe bool TestLocaleChar(std.CharType* traits_type, short arg0, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char arg1);

    [System.Runtime.InteropServices.DllImport("msvcp140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe ulong RegisterLocaleFacets(std.locale.facet** this_ptr, std.locale* _Locvar);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __std_type_info_compare(__std_type_info_data* _Lhs, __std_type_info_data* _Rhs);

    [System.Runtime.InteropServices.DllImport("msvcp140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void FreeNarrowBuffer(sbyte* _What);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int CompareWideStringIgnoreCase(char* _String1, char* _String2);

    [System.Runtime.InteropServices.DllImport("msvcp140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe std.locale._Locimp* GetLocaleImplementation();

    [System.Runtime.InteropServices.DllImport("msvcp140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe std.locale._Locimp* CreateLocaleImplementation([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool argument2sent);

    [System.Runtime.InteropServices.DllImport("msvcp140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void ReleaseLockit(std._Lockit* this_ptr);

    [System.Runtime.InteropServices.DllImport("msvcp140.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe std._Lockit* AcquireLockit(std._Lockit* this_ptr, int arg1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe int InitCriticalSection(_RTL_CRITICAL_SECTION* arg0, uint arg1, uint arg2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe ATL.CAtlComModule* InitComModule(ATL.CAtlComModule* ResultThrowSiteNoInline);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void TermComModule(ATL.CAtlComModule* a);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void RegisterComModule(ATL.CAtlComModule* a);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void FreeMemory(void* p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* arg0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void** __current_exception_context();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static void terminate();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static unsafe void** __current_exception();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void* _getFiberPtrId();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static void _cexit();

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static void Sleep(uint dwMilliseconds);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError = true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal extern static void abort();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void __security_init_cookie();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_wait_v2();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_notify();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_unlock();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity]
    internal static extern void _Init_thread_lock();

    internal unsafe static void ReleaseRefCount(std._Ref_count_base* __formal)
    {
    }

    internal unsafe static void* GetRefCountBase(std._Ref_count_base* __formal, type_info* __formal1)
    {
        return null;
    }

    /// <summary>
    /// The holder's first eight bytes hold the factory pointer, so the cast reads them directly. A
    /// zero value gives a null factory.
    /// </summary>
    internal unsafe static BelretecSystem.Data.Common.DbProviderFactory* GetFactoryFromHolder(std.FactoryHolder* _Ptr)
    {
        return (BelretecSystem.Data.Common.DbProviderFactory*)*(long*)_Ptr;
    }

    /// <summary>
    /// Copies the characters up to the terminator into the string's own buffer through
    /// SetWideString. A null or empty source leaves the string empty.
    /// </summary>
    internal unsafe static StringBufferHandle* AssignWideString(StringBufferHandle* _Str, char* pszSrc)
    {
        SetWideString((StringHandle*)_Str, pszSrc);
        return _Str;
    }

    /// <summary>
    /// Points the string at the shared empty data of the process string manager, creating that
    /// manager on first use. The string then reads as empty without owning any block.
    /// </summary>
    internal unsafe static StringBufferHandle* InitStringManager(StringBufferHandle* _Str)
    {
        ATL.IAtlStringMgr* manager = GetStringManager();
        AttachStringManager((StringHandle*)_Str, manager);
        return _Str;
    }

    internal unsafe static BelretecSystem.Data.Common.DbProviderFactory* GetFactoryFromPointer(std.FactoryPointer* _Ptr)
    {
        return (BelretecSystem.Data.Common.DbProviderFactory*)*(long*)_Ptr;
    }

    internal unsafe static BelretecSystem.Data.Common.DbCommand* GetCommandPointer(std.CommandPointer* _Ptr)
    {
        return (BelretecSystem.Data.Common.DbCommand*)*(long*)_Ptr;
    }

    /// <summary>
    /// The checks run in a fixed order. A zero size returns 0 before the pointers are looked at, so
    /// null pointers with size 0 succeed. Next, a null destination or source sets errno to 22 and
    /// returns 22. Then a destination smaller than the source sets errno to 34 and returns 34. Only
    /// when every check passes does memmove copy _SourceSize bytes. Example: a destination size of
    /// 8 with a source size of 16 returns 34 and copies nothing.
    /// </summary>
    internal unsafe static int SafeMemoryCopy(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0uL)
        {
            return 0;
        }
        else
        {
            if (_Destination == null)
            {
                *_errno() = 22;
                _invalid_parameter_noinfo();
                return 22;
            }
            else
            {
                if (_Source == null)
                {
                    *_errno() = 22;
                    _invalid_parameter_noinfo();
                    return 22;
                }
                else
                {
                    if (_DestinationSize < _SourceSize)
                    {
                        *_errno() = 34;
                        _invalid_parameter_noinfo();
                        return 34;
                    }
                    else
                    {
                        memmove(_Destination, _Source, _SourceSize);
                    }
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// A plain pointer cast: the manager block itself is handed out as the interface pointer.
    /// </summary>
    internal unsafe static ATL.IAtlStringMgr* GetStringManagerInterface(ATL.CAtlStringMgr* stringManager)
    {
        return (ATL.IAtlStringMgr*)stringManager;
    }

    internal unsafe static void* GetInitializerAddress(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* instance)
    {
        return instance;
    }

    /// <summary>
    /// Called during default-domain setup so that the shared empty string exists before any string
    /// is attached to it.
    /// </summary>
    internal unsafe static void InitStringManagerStatic()
    {
        GetStringManager();
    }

    /// <summary>
    /// Writes the HRESULT into the first four bytes of the exception object and returns that object
    /// for chaining.
    /// </summary>
    internal unsafe static ATL.CAtlException* SetExceptionHResult(ATL.CAtlException* _Result, int hr)
    {
        *(int*)_Result = hr;
        return _Result;
    }

    /// <summary>
    /// Passes a fixed negative HRESULT to ThrowHResult, so this call always ends in an exception.
    /// </summary>
    internal static void ThrowOutOfMemory()
    {
        ThrowHResult(-2147024882);
    }

    /// <summary>
    /// The handle points at the characters, and the 24-byte header sits just before them.
    /// Subtracting 24 gives the block whose reference ReleaseStringData drops.
    /// </summary>
    internal unsafe static void FreeStringBuffer(StringHandle* _Str)
    {
        ReleaseStringData(*(long*)_Str - 24L);
    }

    internal unsafe static void FreeCStringBuffer(StringBufferHandle* _Str)
    {
        ReleaseStringData(*(long*)_Str - 24L);
    }

    internal unsafe static void ReleaseFacetEntry(std.FacetEntry* instance)
    {
    }

    internal unsafe static void ReleaseDataEntry(std.DataEntry* __formal)
    {
    }

    internal unsafe static BelretecSystem.Data.Common.DbParameter* GetParameterPointer(std.ParameterPointer* _Ptr)
    {
        return (BelretecSystem.Data.Common.DbParameter*)*(long*)_Ptr;
    }

    internal unsafe static BelretecSystem.Object* GetObjectPointer(std.ObjectPointer* _Ptr)
    {
        return (BelretecSystem.Object*)*(long*)_Ptr;
    }

    internal unsafe static void ClearVariantValue(_variant_t* _Str)
    {
        VariantClear((tagVARIANT*)_Str);
    }

    internal unsafe static void ReleaseConverterHandle(ConverterHandle* instance)
    {
    }

    internal unsafe static void ReleaseDataRow(BelretecSystem.Data.DataRow* instance)
    {
    }

    internal unsafe static void ReleaseBufferHandle(BufferHandle* instance)
    {
    }

    /// <summary>
    /// Frees the pair storage through TidyPairVector. The pairs themselves get no per-element
    /// cleanup.
    /// </summary>
    internal unsafe static void DestroyPairVector(std.PairVector* __formal)
    {
        TidyPairVector(__formal);
    }

    internal unsafe static void DestroyVariantVector(std.VariantVector* __formal)
    {
        TidyVariantVector(__formal);
    }

    /// <summary>
    /// 1152921504606846975 is 2^60 - 1. It is the largest element count whose size at 16 bytes per
    /// element, 2^64 - 16, still fits in 64 bits. AllocateStdBuffer checks the same limit.
    /// </summary>
    internal unsafe static ulong GetPairVectorMaxSize(std.PairVector* __formal)
    {
        return 1152921504606846975uL;
    }

    /// <summary>
    /// This is the floor of (2^64 - 1) / 24: the largest count of 24-byte variants whose byte size
    /// fits in 64 bits.
    /// </summary>
    internal unsafe static ulong GetVariantVectorMaxSize(std.VariantVector* __formal)
    {
        return 768614336404564650uL;
    }

    /// <summary>
    /// Counts above the limit throw before the multiplication can wrap. A size of 0 returns null
    /// without allocating. Sizes under 4096 bytes come straight from malloc, and larger ones from
    /// AllocateAligned. DeallocateBuffer repeats the 4096 test, so storage must be freed with the
    /// same byte size it was allocated with. Example: 300 pairs are 4800 bytes and take the aligned
    /// path.
    /// </summary>
    internal unsafe static std.PairItem* AllocateStdBuffer(std.PairAllocator* __formal, ulong _Count)
    {
        if (_Count > 1152921504606846975uL)
        {
            ThrowBadArrayLength();
        }

        var _Size = _Count * 16uL;
        return (std.PairItem*)((_Size == 0uL) ? null : ((_Size < 4096uL) ? Allocate(_Size) : AllocateAligned(_Size)));
    }

    /// <summary>
    /// Same scheme at 24 bytes per variant. 170 variants are 4080 bytes and come from malloc, while
    /// 171 variants are 4104 bytes and take the aligned path.
    /// </summary>
    internal unsafe static _variant_t* AllocateVariantBuffer(std.VariantAllocator* __formal, ulong _Count)
    {
        if (_Count > 768614336404564650uL)
        {
            ThrowBadArrayLength();
        }

        var _Size = _Count * 24uL;
        return (_variant_t*)((_Size == 0uL) ? null : ((_Size < 4096uL) ? Allocate(_Size) : AllocateAligned(_Size)));
    }

    /// <summary>
    /// The AnchorHandle's first eight bytes hold a GCHandle value, which the explicit IntPtr
    /// conversion turns back into a handle. The handle's target may be null.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static object GetGCHandleTarget(AnchorHandle* _Ptr)
    {
        return ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)_Ptr)).Target;
    }

    /// <summary>
    /// Changes only the handle's target. The handle stays allocated, and the same value stays in
    /// the AnchorHandle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static AnchorHandle* SetGCHandleTarget(AnchorHandle* a, object t)
    {
        var handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)a);
        handle.Target = t;
        return a;
    }

    /// <summary>
    /// Nothing happens when the new object is already the target. Otherwise the old target, if it
    /// is non-null and IDisposable, is disposed before the handle is pointed at the new object, so
    /// the handle acts as the owner of its target. Passing null disposes the old target and leaves
    /// the handle empty.
    /// </summary>
    internal unsafe static void ReplaceHandleTarget(msclr.AutoHandle* _Ptr, object _new_ptr)
    {
        if (GetGCHandleTarget((AnchorHandle*)_Ptr) != _new_ptr)
        {
            if (GetGCHandleTarget((AnchorHandle*)_Ptr) != null)
            {
                var disposable = GetGCHandleTarget((AnchorHandle*)_Ptr) as System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            SetGCHandleTarget((AnchorHandle*)_Ptr, _new_ptr);
        }
    }

    internal unsafe static void ReleaseObject(BelretecSystem.Object* instance)
    {
    }

    internal unsafe static void ReleaseTimerHandle(TimerHandle* instance)
    {
    }

    internal unsafe static void ReleaseDataSet(BelretecSystem.Data.DataSet* instance)
    {
    }

    internal unsafe static void ReleaseQueueHandle(QueueHandle* instance)
    {
    }

    /// <summary>
    /// The holder's first eight bytes point at the vector. A value of 0 means no vector is held and
    /// nothing is released.
    /// </summary>
    internal unsafe static void DestroyStringArray(std.StringArrayHolder* a)
    {
        var pointer = *(long*)a;
        if (pointer != 0L)
        {
            ReleaseStringVector((std.StringVector*)pointer);
        }
    }

    /// <summary>
    /// Elements are 8-byte string handles, so the limit 2305843009213693951 is 2^61 - 1 and the
    /// largest size is 2^64 - 8. 512 handles make exactly 4096 bytes, which already takes the
    /// aligned path, because only sizes below 4096 use malloc directly.
    /// </summary>
    internal unsafe static StringBufferHandle* AllocateAtlBuffer(std.StringAllocator* __formal, ulong _Count)
    {
        if (_Count > 2305843009213693951uL)
        {
            ThrowBadArrayLength();
        }

        var _Size = _Count * 8uL;
        return (StringBufferHandle*)((_Size == 0uL) ? null : ((_Size < 4096uL) ? Allocate(_Size) : AllocateAligned(_Size)));
    }

    internal unsafe static ulong GetStringVectorMaxSize(std.StringVector* __formal)
    {
        return 2305843009213693951uL;
    }

    internal unsafe static void DestroyStringVector(std.StringVector* a)
    {
        ReleaseStringVector(a);
    }

    internal unsafe static void ReleaseSchedulerHandle(SchedulerHandle* instance)
    {
    }

    internal unsafe static void ReleaseDataTable(BelretecSystem.Data.DataTable* instance)
    {
    }

    internal unsafe static void ReleaseStreamHandle(StreamHandle* instance)
    {
    }

    internal unsafe static void ReleaseScannerHandle(ScannerHandle* instance)
    {
    }

    internal unsafe static void ReleaseCommandBuilder(BelretecSystem.Data.Common.DbCommandBuilder* instance)
    {
    }

    internal unsafe static void ReleaseReaderHandle(ReaderHandle* instance)
    {
    }

    internal unsafe static void ReleaseListenerHandle(ListenerHandle* instance)
    {
    }

    internal unsafe static void ReleaseCommand(BelretecSystem.Data.Common.DbCommand* instance)
    {
    }

    internal unsafe static void ReleaseCommandHandle(CommandHandle* instance)
    {
    }

    internal unsafe static void ReleaseLoggerHandle(LoggerHandle* instance)
    {
    }

    internal unsafe static void ReleaseConnection(BelretecSystem.Data.Common.DbConnection* instance)
    {
    }

    internal unsafe static void ReleaseColumnHandle(ColumnHandle* instance)
    {
    }

    internal unsafe static void ReleaseResolverHandle(ResolverHandle* instance)
    {
    }

    internal unsafe static void ReleaseDataAdapter(BelretecSystem.Data.Common.DbDataAdapter* instance)
    {
    }

    internal unsafe static void ReleaseParameterHandle(ParameterHandle* instance)
    {
    }

    internal unsafe static void DestroyEntryVector(std.EntryVector* a)
    {
        TidyEntryVector(a);
    }

    internal unsafe static void DestroyBlockVector(std.BlockVector* a)
    {
        TidyBlockVector(a);
    }

    /// <summary>
    /// The same 2^60 - 1 limit as the pair vector applies, since entries are also 16 bytes each.
    /// </summary>
    internal unsafe static ulong GetEntryVectorMaxSize(std.EntryVector* __formal)
    {
        return 1152921504606846975uL;
    }

    internal unsafe static ulong GetBlockVectorMaxSize(std.BlockVector* __formal)
    {
        return 1152921504606846975uL;
    }

    /// <summary>
    /// Same 16-byte scheme as AllocateStdBuffer. 256 entries reach 4096 bytes and take the aligned
    /// path, while 255 entries come from malloc.
    /// </summary>
    internal unsafe static std.EntryItem* AllocateEntryBuffer(std.EntryAllocator* __formal, ulong _Count)
    {
        if (_Count > 1152921504606846975uL)
        {
            ThrowBadArrayLength();
        }

        var _Size = _Count * 16uL;
        return (std.EntryItem*)((_Size == 0uL) ? null : ((_Size < 4096uL) ? Allocate(_Size) : AllocateAligned(_Size)));
    }

    internal unsafe static std.BlockItem* AllocateBlockBuffer(std.BlockAllocator* __formal, ulong _Count)
    {
        if (_Count > 1152921504606846975uL)
        {
            ThrowBadArrayLength();
        }

        var _Size = _Count * 16uL;
        return (std.BlockItem*)((_Size == 0uL) ? null : ((_Size < 4096uL) ? Allocate(_Size) : AllocateAligned(_Size)));
    }

    internal unsafe static void ReleaseEncoderHandle(EncoderHandle* instance)
    {
    }

    internal unsafe static void ReleaseDataReader(BelretecSystem.Data.Common.DbDataReader* instance)
    {
    }

    internal unsafe static void ReleaseTableHandle(TableHandle* instance)
    {
    }

    /// <summary>
    /// A null source, or one that converts to zero characters, falls through and empties the
    /// string. With -1 as the source length the first call counts the terminator too, so 1 is
    /// subtracted. For "abc" the call gives 4 and num becomes 3. The buffer is sized for num
    /// characters, and ReleaseStringBufferLength then sets the length and writes the terminator.
    /// </summary>
    internal unsafe static StringBufferHandle* AssignNarrowString(StringBufferHandle* _Str, sbyte* pszSrc)
    {
        if (pszSrc != null)
        {
            int num = MultiByteToWideChar(3u, 0u, pszSrc, -1, null, 0) - 1;
            if (0 < num)
            {
                var dest = GetStringBuffer((StringHandle*)_Str, num);
                MultiByteToWideChar(3u, 0u, pszSrc, -1, dest, num);
                ReleaseStringBufferLength((StringHandle*)_Str, num);
                return _Str;
            }
        }

        EmptyString((StringHandle*)_Str);
        return _Str;
    }

    /// <summary>
    /// Codes 0 and 80 pass through and are returned unchanged. Codes 12, 22, 34 and all other
    /// values become fixed negative HRESULTs that ThrowHResult raises, so for them the method never
    /// returns. Codes 22 and 34 share the same HRESULT.
    /// </summary>
    internal static int MapErrnoToHResult(int nError)
    {
        switch (nError)
        {
            case 0:
            case 80:
                break;
            case 12:
                ThrowHResult(-2147024882);
                break;
            case 22:
            case 34:
                ThrowHResult(-2147024809);
                break;
            default:
                ThrowHResult(-2147467259);
                break;
        }

        return nError;
    }

    /// <summary>
    /// String resources are stored in blocks of 16 entries, found by block number (id &gt;&gt; 4) +
    /// 1 under integer resource type 6. Example: id 37 sits in block 3 at index 5. A missing block
    /// gives null.
    /// </summary>
    internal unsafe static ATL.ATLSTRINGRESOURCEIMAGE* LoadStringResource(HINSTANCE__* hInstance, uint id)
    {
        var imageResName = FindResourceW(hInstance, (char*)(ulong)(ushort)((id >> 4) + 1U), (char*)6L);
        return (imageResName == null) ? null : GetStringResourceImage(hInstance, imageResName, id);
    }

    internal unsafe static void ReleaseDecoderHandle(DecoderHandle* instance)
    {
    }

    internal unsafe static void ReleaseDataSourceEnumerator(BelretecSystem.Data.Common.DbDataSourceEnumerator* instance)
    {
    }

    internal unsafe static void ReleaseRowHandle(RowHandle* instance)
    {
    }

    internal unsafe static void ReleaseMapperHandle(MapperHandle* instance)
    {
    }

    internal unsafe static void ReleaseParameterCollection(BelretecSystem.Data.Common.DbParameterCollection* instance)
    {
    }

    internal unsafe static void ReleaseStatementHandle(StatementHandle* instance)
    {
    }

    /// <summary>
    /// Reads the same pointer as the IDataParameter implementation and returns m_DbType through it.
    /// The other parameter wrappers below forward the same way.
    /// </summary>
    internal unsafe static System.Data.DbType GetParameterDbType(BelretecDbParameterImp* this_ptr)
    {
        return GetDataParameterDbType((BelretecIDataParameterImp*)this_ptr);
    }

    internal unsafe static void SetParameterDbType(BelretecDbParameterImp* this_ptr, System.Data.DbType* type)
    {
        SetDataParameterDbType((BelretecIDataParameterImp*)this_ptr, type);
    }

    internal unsafe static System.Data.ParameterDirection GetParameterDirection(BelretecDbParameterImp* this_ptr)
    {
        return GetDataParameterDirection((BelretecIDataParameterImp*)this_ptr);
    }

    internal unsafe static void SetParameterDirection(BelretecDbParameterImp* this_ptr, System.Data.ParameterDirection* dir)
    {
        SetDataParameterDirection((BelretecIDataParameterImp*)this_ptr, dir);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsParameterNullable(BelretecDbParameterImp* this_ptr)
    {
        return IsDataParameterNullable((BelretecIDataParameterImp*)this_ptr);
    }

    /// <summary>
    /// The name's characters are copied into the parameter's own string, so the caller's string
    /// stays independent. An empty name empties the stored one.
    /// </summary>
    internal unsafe static void SetParameterName(BelretecDbParameterImp* this_ptr, StringBufferHandle* sName)
    {
        SetDataParameterName((BelretecIDataParameterImp*)this_ptr, sName);
    }

    internal unsafe static void SetParameterSourceColumn(BelretecDbParameterImp* this_ptr, StringBufferHandle* sSource)
    {
        SetDataParameterSourceColumn((BelretecIDataParameterImp*)this_ptr, sSource);
    }

    internal unsafe static System.Data.DataRowVersion GetParameterRowVersion(BelretecDbParameterImp* this_ptr)
    {
        return GetDataParameterRowVersion((BelretecIDataParameterImp*)this_ptr);
    }

    internal unsafe static void SetParameterRowVersion(BelretecDbParameterImp* this_ptr, System.Data.DataRowVersion* ver)
    {
        SetDataParameterRowVersion((BelretecIDataParameterImp*)this_ptr, ver);
    }

    /// <summary>
    /// VariantCopy replaces the stored value with a copy of val, so the caller keeps ownership of
    /// val.
    /// </summary>
    internal unsafe static void SetParameterValue(BelretecDbParameterImp* this_ptr, _variant_t* val)
    {
        SetDataParameterValue((BelretecIDataParameterImp*)this_ptr, val);
    }

    internal unsafe static void ReleaseFilterHandle(FilterHandle* instance)
    {
    }

    internal unsafe static void ReleaseParameter(BelretecSystem.Data.Common.DbParameter* instance)
    {
    }

    internal unsafe static void ReleaseSessionHandle(SessionHandle* instance)
    {
    }

    internal unsafe static void ReleaseDataParameter(BelretecSystem.Data.IDataParameter* instance)
    {
    }

    internal unsafe static void ReleaseValidatorHandle(ValidatorHandle* instance)
    {
    }

    internal unsafe static void ReleaseProviderFactory(BelretecSystem.Data.Common.DbProviderFactory* instance)
    {
    }

    internal unsafe static void ReleaseCursorHandle(CursorHandle* instance)
    {
    }

    internal unsafe static void ReleaseSerializerHandle(SerializerHandle* instance)
    {
    }

    internal unsafe static void ReleaseTransaction(BelretecSystem.Data.Common.DbTransaction* instance)
    {
    }

    internal unsafe static void ReleaseResultHandle(ResultHandle* instance)
    {
    }

    internal unsafe static void ReleaseObserverHandle(ObserverHandle* instance)
    {
    }

    internal unsafe static void ReleaseChannelHandle(ChannelHandle* instance)
    {
    }

    internal unsafe static void ReleaseMonitorHandle(MonitorHandle* instance)
    {
    }

    internal unsafe static void ReleaseEnumerator(BelretecSystem.Data.IEnumerator* instance)
    {
    }

    internal unsafe static void ReleaseProviderHandle(ProviderHandle* instance)
    {
    }

    internal unsafe static void ReleaseBinderHandle(BinderHandle* instance)
    {
    }

    internal unsafe static void ReleaseSocketHandle(SocketHandle* instance)
    {
    }

    /// <summary>
    /// Marshal.GetObjectForNativeVariant builds a managed object from the variant's type and value.
    /// </summary>
    internal unsafe static object VARIANT2Object(_variant_t* vt)
    {
        return System.Runtime.InteropServices.Marshal.GetObjectForNativeVariant(new System.IntPtr(vt));
    }

    /// <summary>
    /// The length comes from the CString header rather than from a scan for a terminator, so
    /// embedded zero characters are kept.
    /// </summary>
    internal unsafe static string CString2String(StringBufferHandle* str)
    {
        return MarshalCStringToString(str);
    }

    /// <summary>
    /// The buffer's first eight bytes point at a block that is released with free. The pointer
    /// field itself is left unchanged.
    /// </summary>
    internal unsafe static void FreeInteropBuffer(msclr.interop.details.CharBuffer* buffer)
    {
        Deallocate((void*)*(long*)buffer);
    }

    /// <summary>
    /// Frees the GCHandle and then zeroes the stored value, so the AnchorHandle no longer holds a
    /// freed handle.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void FreeGCHandle(AnchorHandle* a)
    {
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)a)).Free();
        *(long*)a = 0L;
    }

    internal unsafe static void ReleaseProfilerHandle(ProfilerHandle* instance)
    {
    }

    internal unsafe static void ReleaseSQLiteEngine(BelretecSystem.Data.SQLite.SQLiteEngine* instance)
    {
    }

    internal unsafe static void ReleasePipeHandle(PipeHandle* instance)
    {
    }

    internal unsafe static void SetSQLiteConnectionString(BelretecSQLiteEngineImp* this_ptr, StringBufferHandle* strCn)
    {
    }

    internal unsafe static void CloseSQLiteEngine(BelretecSQLiteEngineImp* this_ptr)
    {
    }

    internal unsafe static void ResetSQLiteEngine(BelretecSQLiteEngineImp* this_ptr)
    {
    }

    internal unsafe static void OpenSQLiteEngine(BelretecSQLiteEngineImp* this_ptr, StringBufferHandle* str)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsSQLiteEngineOpen(BelretecSQLiteEngineImp* this_ptr)
    {
        return true;
    }

    internal unsafe static void DestroyStringObject(std.StringList* a)
    {
        TidyStringList(a);
    }

    /// <summary>
    /// The self check matters: tidying a first would free the very buffer about to be copied.
    /// Otherwise a's old storage is released, and then _Right's characters and size are copied in.
    /// </summary>
    internal unsafe static std.WideString* AssignWideStringObject(std.WideString* a, std.WideString* _Right)
    {
        if (a != _Right)
        {
            TidyWideString(a);
            CopyWideString(a, _Right);
        }

        return a;
    }

    /// <summary>
    /// Overflow is tested before adding, using int.MaxValue - tLeft as the room left. Example: 24
    /// plus int.MaxValue - 10 finds room of only int.MaxValue - 24, so a fixed negative HRESULT is
    /// thrown instead of wrapping. GetStringBuffer uses this check for its byte count.
    /// </summary>
    internal static int AddIntChecked(int tLeft, int tRight)
    {
        int result = 0;
        if (int.MaxValue - tLeft >= tRight)
        {
            result = tLeft + tRight;
        }
        else
        {
            ThrowHResult(-2147024362);
        }

        return result;
    }

    internal unsafe static void DestroyBoostDetail(boost.algorithm.detail.FinderHolder* a)
    {
        DestroyFinderBase((boost.algorithm.detail.FinderBase*)a);
    }

    /// <summary>
    /// The object's first eight bytes are taken as the finder pointer. DestroyFinderBase frees the
    /// finder and zeroes that field, and the sibling methods here do the same.
    /// </summary>
    internal unsafe static void DestroyBoostAlgorithm(boost.algorithm.SplitIteratorBase* a)
    {
        DestroyErrorRecord((ErrorRecordHandle*)a);
    }

    internal unsafe static void DestroyBoostIterator(boost.iterators.SplitIterator* a)
    {
        DestroyErrorRecord((ErrorRecordHandle*)a);
    }

    internal unsafe static void DestroyBoostAlgorithmUnit(IndexHandle* a)
    {
        DestroyErrorRecord((ErrorRecordHandle*)a);
    }

    /// <summary>
    /// Self-assignment is skipped because AssignStringListBase tidies the target list first. For
    /// the same list, that would free the strings about to be copied.
    /// </summary>
    internal unsafe static void AssignStringObject(std.StringList* a, std.StringList* _Right)
    {
        if (a != _Right)
        {
            AssignStringListBase((std.StringListBase*)a, (std.StringListBase*)_Right);
        }
    }

    internal unsafe static void ReleaseStdPair(std.StringPair* a)
    {
    }

    internal unsafe static char* CopyWideRange(char* _First, char* _Last, char* _Dest)
    {
        return CopyWideChars(_First, _Last, _Dest);
    }

    /// <summary>
    /// A zero pointer in the holder means no list is held.
    /// </summary>
    internal unsafe static void DestroyStdBuffer(std.StringListHolder* a)
    {
        var pointer = *(long*)a;
        if (pointer != 0L)
        {
            TidyStringList((std.StringList*)pointer);
        }
    }

    internal unsafe static void ReleaseRangeEntries(boost.range_detail.RangeEntry*** entries)
    {
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorNotEqual(boost.iterators.TransformIterator* lhs, boost.iterators.TransformIterator* rhs)
    {
        return !IteratorEqual((IteratorStateHandle*)lhs, (IteratorStateHandle*)rhs);
    }

    /// <summary>
    /// The range [_First, _Last) must be sorted ascending. LowerBoundWideChar finds the first char
    /// not less than *_Val. The value is present only if that position lies inside the range and
    /// holds no larger char. The comparison uses operator &lt; directly.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool ContainsWideChar(char* _First, char* _Last, char* _Val, std.CharLess _Pred)
    {
        var found = LowerBoundWideChar(_First, _Last, _Val, _Pred);
        return _Last != found && *_Val >= *found;
    }

    /// <summary>
    /// The function buffer's first eight bytes point at the stored finder. InvokeStoredFinder
    /// writes the match range into a, which is then returned.
    /// </summary>
    internal unsafe static AdapterHandle* InvokeFunctionBuffer(AdapterHandle* a, boost.detail.function.function_buffer* function_obj_ptr, std.CharRangeIterator b, std.CharRangeIterator e)
    {
        InvokeStoredFinder(*(long*)function_obj_ptr, a, b, e);
        return a;
    }

    /// <summary>
    /// 576460752303423487 is 2^59 - 1. At 32 bytes per string, it is the largest count whose byte
    /// size fits in 64 bits. AllocateWideStringBuffer checks the same limit.
    /// </summary>
    internal unsafe static ulong GetMaxStringSize(std.StringList* a)
    {
        return 576460752303423487uL;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IteratorEqual(IteratorStateHandle* a, IteratorStateHandle* x)
    {
        return CompareSplitIterators((boost.algorithm.SplitIteratorBase*)a, (boost.algorithm.SplitIteratorBase*)x);
    }

    /// <summary>
    /// Example: 127 strings make 4064 bytes and come from malloc, while 128 strings make 4096 bytes
    /// and go through AllocateAligned.
    /// </summary>
    internal unsafe static std.WideString* AllocateWideStringBuffer(std.WideStringAllocator* __formal, ulong _Count)
    {
        if (_Count > 576460752303423487uL)
        {
            ThrowBadArrayLength();
        }

        var _Size = _Count * 32uL;
        return (std.WideString*)((_Size == 0uL) ? null : ((_Size < 4096uL) ? Allocate(_Size) : AllocateAligned(_Size)));
    }

    /// <summary>
    /// Leaves the three chars in ascending order with at most three swaps. Example: 3, 1, 2 becomes
    /// 1, 3, 2 after the first swap and 1, 2, 3 after the second. The recheck after the second swap
    /// is needed because the value moved into _Mid may be smaller than *_First.
    /// </summary>
    internal unsafe static void SortThreeWideChars(char* _First, char* _Mid, char* _Last, std.CharLess _Pred)
    {
        if (*_Mid < *_First)
        {
            var num = *_Mid;
            *_Mid = *_First;
            *_First = num;
        }

        if (*_Last < *_Mid)
        {
            var num2 = *_Last;
            *_Last = *_Mid;
            *_Mid = num2;
            if (*_Mid < *_First)
            {
                var num3 = *_Mid;
                *_Mid = *_First;
                *_First = num3;
            }
        }
    }

    internal unsafe static void DestroyStdBlock(std.WideStringHolder* a)
    {
        var pointer = *(long*)a;
        if (pointer != 0L)
        {
            TidyWideString((std.WideString*)pointer);
        }
    }

    /// <summary>
    /// Both ranges are random access, so their lengths are compared first. A length mismatch
    /// returns false without reading any chars.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool RangesEqual(std.CharRangeIterator first1, std.CharRangeIterator last1, std.CharRangeIterator first2, std.CharRangeIterator last2)
    {
        return RangesEqualRandomAccess(first1, last1, first2, last2, default(std.random_access_iterator_tag), default(std.random_access_iterator_tag));
    }

    internal unsafe static void ReleaseStdException(std.exception* instance)
    {
    }

    /// <summary>
    /// Same order of checks and return values as SafeMemoryCopy: zero size returns 0, a null
    /// pointer returns 22, and a too-small destination returns 34.
    /// </summary>
    internal unsafe static int SafeMemoryCopyChecked(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0uL)
        {
            return 0;
        }
        else
        {
            if (_Destination == null)
            {
                *_errno() = 22;
                _invalid_parameter_noinfo();
                return 22;
            }
            else
            {
                if (_Source == null)
                {
                    *_errno() = 22;
                    _invalid_parameter_noinfo();
                    return 22;
                }
                else
                {
                    if (_DestinationSize < _SourceSize)
                    {
                        *_errno() = 34;
                        _invalid_parameter_noinfo();
                        return 34;
                    }
                    else
                    {
                        memmove(_Destination, _Source, _SourceSize);
                    }
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// The limit is 2^63 - 2 characters.
    /// </summary>
    internal unsafe static ulong GetMaxWideStringSize(std.WideString* a)
    {
        return 9223372036854775806uL;
    }

    /// <summary>
    /// Counts up to 2^63 - 1 pass, because their doubled size still fits in 64 bits. Example: 2048
    /// chars are 4096 bytes and take the aligned path, while 2047 chars come from malloc.
    /// </summary>
    internal unsafe static char* AllocateCharBuffer(std.CharAllocator* __formal, ulong _Count)
    {
        if (_Count > 9223372036854775807uL)
        {
            ThrowBadArrayLength();
        }

        var _Size = _Count * 2uL;
        return (char*)((_Size == 0uL) ? null : ((_Size < 4096uL) ? Allocate(_Size) : AllocateAligned(_Size)));
    }

    internal unsafe static void delete(void* _Pointer, void* _2Ptr, PlacementNew.__clr_placement_new_t _1)
    {
    }

    internal unsafe static void ReleaseStringStorage(std.StringStorage._Bxty* __formal)
    {
    }

    internal unsafe static void ReleaseLocaleNode(std.LocaleNode* __formal)
    {
    }

    /// <summary>
    /// Needs the process list created by _initatexit_m. Before that list exists, _atexit_m returns
    /// -1 and the registration does not happen. InitializeDefaultDomain therefore calls this after
    /// _initatexit_m.
    /// </summary>
    internal unsafe static void RegisterAtExitDelegate()
    {
        _atexit_m((delegate*<void>)(&RunModuleAtExit));
    }

    /// <summary>
    /// Carries the first failure as innerException and the failure raised during cleanup as
    /// nestedException.
    /// </summary>
    internal static void ThrowHandlerException(System.Exception innerException, System.Exception nestedException)
    {
        throw new Language.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new Language.ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadExceptionWithInner(string errorMessage, System.Exception innerException)
    {
        throw new Language.ModuleLoadException(errorMessage, innerException);
    }

    internal static void AddUninitializerHandler(System.EventHandler handler)
    {
        Language.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Returns false only when the native DllMain reason is 0 or 1. The field starts at
    /// uint.MaxValue, so this returns true until such a reason is stored.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool __scrt_is_safe_for_managed_code()
    {
        if (__scrt_native_dllmain_reason <= 1)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// NeedsManagedExit and NeedsNativeExit both return true. So the result is true while
    /// ManagedExitPending is false, or while NativeTermPending is false and the native startup
    /// state is uninitialized. After InitializeDefaultDomain sets both pending flags, the result is
    /// false until RunExitCallbacks clears them.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ShouldRunExitCallbacks()
    {
        return (NeedsManagedExit() && !ManagedExitPending) || (NeedsNativeExit() && !NativeTermPending && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsProcessShuttingDown()
    {
        return ProcessShuttingDown;
    }

    internal static void ResetInitializationCount()
    {
        InitializationCount = 0;
    }

    internal static void ResetUninitializedFlag()
    {
        UninitializedFlag = 0;
    }

    internal static void ResetShutdownPending()
    {
        ShutdownPending = false;
    }

    internal static void ResetInitializationCountProgress()
    {
        InitializationCountProgress = default(Language.Progress);
    }

    internal static void ResetDefaultDomainProgress()
    {
        DefaultDomainProgress = default(Language.Progress);
    }

    internal static void ResetUnloadEventsProgress()
    {
        UnloadEventsProgress = default(Language.Progress);
    }

    internal static void ResetAppDomainProgress()
    {
        AppDomainProgress = default(Language.Progress);
    }

    /// <summary>
    /// Sets the message that LoadLanguageSupport reports if this stage throws, then runs the
    /// default-domain setup in InitializeDefaultDomain.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static void HandleDefaultAppDomainFailure(Language.LanguageSupport* a)
    {
        SetLanguageErrorMessage((MarkerHandle*)a, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultDomain();
    }

    /// <summary>
    /// The message is set first, so a failure while subscribing OnDomainUnload through
    /// ModuleUninitializer is reported as a registration failure.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void RegisterUnloadEvents(Language.LanguageSupport* a)
    {
        SetLanguageErrorMessage((MarkerHandle*)a, "The C++ module failed to load during registration for the unload events.\n");
        AddUninitializerHandler(OnDomainUnload);
    }

    /// <summary>
    /// Runs and frees the app-domain list. The process list runs only through RunExitCallbacks.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// The order matters. The process list runs first, then ManagedExitPending is cleared, then
    /// _cexit runs if native startup had been done, which resets the native state. Clearing
    /// NativeTermPending last lets ShouldRunExitCallbacks report true again. The cookie is not
    /// read, and the result is always 0.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static unsafe int RunExitCallbacks(void* cookie)
    {
        _exit_callback();
        ManagedExitPending = false;
        if (NativeExitPending)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            NativeExitPending = false;
        }

        NativeTermPending = false;
        return 0;
    }

    /// <summary>
    /// Acts at most once per initialization: InitializationCount must be nonzero, and the exchange
    /// on UninitializedFlag must find 0. The reference count is dropped before the app-domain list
    /// runs. Only the caller that takes the count to zero also tears down the process-level state.
    /// </summary>
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    internal static void OnDomainUnload(object sender, System.EventArgs e)
    {
        if (InitializationCount != 0 && System.Threading.Interlocked.Exchange(ref UninitializedFlag, 1) == 0)
        {
            bool flag = System.Threading.Interlocked.Decrement(ref ModuleReferenceCount) == 0;
            RunAppExitCallback();
            if (flag)
            {
                UninitializeDefaultDomain();
            }
        }
    }

    /// <summary>
    /// Gives back the reference taken by LoadLanguageSupport after a failed load. An exception
    /// during this cleanup becomes a handler exception carrying both the original failure and the
    /// new one.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical]
    internal unsafe static void UnloadLanguageSupport(Language.LanguageSupport* a, System.Exception innerException)
    {
        try
        {
            bool condition = System.Threading.Interlocked.Decrement(ref ModuleReferenceCount) == 0;
            RunAppExitCallback();
            if (condition)
            {
                UninitializeDefaultDomain();
            }
        }
        catch (System.Exception ex)
        {
            ThrowHandlerException(innerException, ex);
        }
    }

    /// <summary>
    /// Allocates the GCHandle that carries the current error message. It must be freed with
    /// ReleaseLanguageSupport, as the static constructor does in its finally block.
    /// </summary>
    [System.Security.SecurityCritical]
    internal unsafe static Language.LanguageSupport* InitLanguageSupport(Language.LanguageSupport* a)
    {
        AllocLanguageHandle((MarkerHandle*)a);
        return a;
    }

    [System.Security.SecurityCritical]
    internal unsafe static void ReleaseLanguageSupport(Language.LanguageSupport* a)
    {
        FreeLanguageHandle((MarkerHandle*)a);
    }

    /// <summary>
    /// flag records whether the reference was taken, so the catch only gives back a reference it
    /// actually holds. The increment and the flag sit in the finally of a constrained region, so a
    /// thread abort cannot separate them. The message in the handle changes with each stage, so the
    /// ModuleLoadException names the last stage that started.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal unsafe static void LoadLanguageSupport(Language.LanguageSupport* a)
    {
        bool flag = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetLanguageErrorMessage((MarkerHandle*)a, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref ModuleReferenceCount);
                flag = true;
            }

            InitializeLanguageSupportCore(a);
        }
        catch (System.Exception ex)
        {
            if (flag)
            {
                UnloadLanguageSupport(a, ex);
            }

            ThrowModuleLoadExceptionWithInner(GetLanguageErrorMessage((MarkerHandle*)a), ex);
        }
    }

    /// <summary>
    /// The handle's target must be a string or null, or the cast throws.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal unsafe static string GetLanguageErrorMessage(MarkerHandle* a)
    {
        return (string)((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)a)).Target;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static MarkerHandle* SetLanguageErrorMessage(MarkerHandle* a, string t)
    {
        var handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)a);
        handle.Target = t;
        return a;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static void FreeLanguageHandle(MarkerHandle* a)
    {
        ((System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(long*)a)).Free();
        *(long*)a = 0L;
    }

    /// <summary>
    /// Allocates a normal GCHandle with no target and stores its value in the first eight bytes.
    /// SetLanguageErrorMessage fills in the target later.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal unsafe static MarkerHandle* AllocLanguageHandle(MarkerHandle* a)
    {
        *(long*)a = (long)((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null)).ToPointer();
        return a;
    }

    /// <summary>
    /// Returns the GCHandle itself, boxed, not its target. GetLockObject unboxes it and reads the
    /// target.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static System.ValueType GetManagedValue()
    {
        if (ManagedValueHandle != null)
        {
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(ManagedValueHandle));
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Clearing the field first makes StoreManagedValue allocate a new handle rather than
    /// retargeting the current one.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static void SetManagedValue(object value)
    {
        ManagedValueHandle = null;
        StoreManagedValue(value);
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasManagedValue()
    {
        return GetLockObject() != null;
    }

    /// <summary>
    /// The first caller creates the lock object and restarts the depth at 0, so the first entry
    /// leaves LockDepth at 1. Example: creating both at-exit lists leaves the depth at 2.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void EnterLockDepth()
    {
        if (!HasManagedValue())
        {
            SetManagedValue(new object());
            LockDepth = 0;
        }

        LockDepth++;
    }

    /// <summary>
    /// When the depth reaches 0 the handle is freed. After that HasManagedValue is false and
    /// TryEnterMonitor refuses, so _atexit_m can no longer add entries.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void ExitLockDepth()
    {
        LockDepth--;
        if (LockDepth == 0)
        {
            ReleaseManagedValue();
        }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static void EnterMonitor()
    {
        System.Threading.Monitor.Enter(GetLockObject());
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ExitMonitor()
    {
        System.Threading.Monitor.Exit(GetLockObject());
    }

    /// <summary>
    /// Returns false without locking when no lock object exists. A true result has to be matched by
    /// a later TryExitMonitor.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterMonitor()
    {
        bool result = false;
        if (HasManagedValue())
        {
            EnterMonitor();
            result = true;
        }

        return result;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitMonitor()
    {
        bool result = false;
        if (HasManagedValue())
        {
            ExitMonitor();
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Always takes a lock depth reference, then reports whether a lock object exists.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool EnsureManagedValue()
    {
        EnterLockDepth();
        return HasManagedValue();
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static void ReleaseLockDepth()
    {
        ExitLockDepth();
    }

    /// <summary>
    /// Reserves 256 bytes for 32 pointer slots. Begin and end are stored as the same encoded
    /// pointer, so the list starts empty. If no lock object exists, no list is created and 0 is
    /// returned.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static int _initatexit_m()
    {
        int result = 0;
        if (EnsureManagedValue())
        {
            // Only the encoded form of the block's address is kept in the static field.
            AtExitListBegin = (void**)EncodePointer(System.Runtime.InteropServices.Marshal.AllocHGlobal(256).ToPointer());
            AtExitListEnd = AtExitListBegin;
            AtExitListSize = 32uL;
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Same as _initatexit_m but for the app-domain list. It reports 1 whether or not the list was
    /// created.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal unsafe static int _initatexit_app_domain()
    {
        if (EnsureManagedValue())
        {
            __onexitbegin_app_domain = (void**)EncodePointer(System.Runtime.InteropServices.Marshal.AllocHGlobal(256).ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32uL;
        }

        return 1;
    }

    /// <summary>
    /// Adds RunAtExitHandlers to the process list. Like RegisterAtExitDelegate, it needs that list
    /// to exist first.
    /// </summary>
    internal unsafe static void RegisterAtExitHandler()
    {
        _atexit_m((delegate*<void>)(&RunAtExitHandlers));
    }

    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(Language.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The pointer's value is read as a metadata token of this module. The token is resolved to a
    /// method handle, and that method's native entry point is returned.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        return (delegate*<void*>)GetThisModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer().ToPointer();
    }

    /// <summary>
    /// Incremented once per load that passes its constrained region. OnDomainUnload and
    /// UnloadLanguageSupport decrement it, and whichever brings it to zero runs
    /// UninitializeDefaultDomain.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int ModuleReferenceCount;

    /// <summary>
    /// Set once InitializeDefaultDomain has registered the process-level exit work, and cleared by
    /// RunExitCallbacks. While it is true, the default-domain setup is not repeated.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool ManagedExitPending;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool NativeTermPending;

    /// <summary>
    /// True from default-domain setup until RunExitCallbacks calls _cexit.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool NativeExitPending;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool ProcessShuttingDown;

    /// <summary>
    /// Starts at uint.MaxValue, so __scrt_is_safe_for_managed_code reports true until a reason of 0
    /// or 1 is stored.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

    /// <summary>
    /// Set to initialized by default-domain setup and back to uninitialized after _cexit.
    /// ShouldRunExitCallbacks checks it on its native branch.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;

    /// <summary>
    /// Begin stays null until _initatexit_m runs and goes back to null once the list has run. While
    /// it is null, _atexit_m refuses new entries.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void** AtExitListBegin;

    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void** AtExitListEnd;

    /// <summary>
    /// Capacity in pointer slots, starting at 32 and doubling each time the list fills.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static ulong AtExitListSize;

    /// <summary>
    /// Null until GetStringManager first runs. After that it points at the 32-byte block that
    /// serves both as the manager and as the shared empty string.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal unsafe static ATL.CAtlStringMgr* StringManager;

    /// <summary>
    /// Runs once, when the type is first used. It allocates the message handle, runs the load, and
    /// frees the handle in finally, whether the load succeeded or threw a ModuleLoadException.
    /// </summary>
    unsafe static Module1()
    {
        Language.LanguageSupport languageSupport;
        InitLanguageSupport(&languageSupport);
        try
        {
            LoadLanguageSupport(&languageSupport);
        }
        finally
        {
            ReleaseLanguageSupport(&languageSupport);
        }
    }

    /// <summary>
    /// Each stage is bracketed by its Progress field, and the message is set before stages that can
    /// throw so a failure is reported against that stage. The order is fixed: default-domain setup,
    /// then the app-domain list, then the count, then the unload handler. OnDomainUnload is
    /// therefore subscribed only after everything it undoes is in place.
    /// </summary>
    [System.Security.SecurityCritical]
    internal unsafe static void InitializeLanguageSupportCore(Language.LanguageSupport* a)
    {
        ResetInitializationCount();
        ResetUninitializedFlag();
        ResetShutdownPending();
        ResetDefaultDomainProgress();
        ResetAppDomainProgress();
        ResetInitializationCountProgress();
        ResetUnloadEventsProgress();
        DefaultDomainProgress = Language.Progress.Started;
        HandleDefaultAppDomainFailure(a);
        DefaultDomainProgress = Language.Progress.Finished;
        AppDomainProgress = Language.Progress.Started;
        SetLanguageErrorMessage((MarkerHandle*)a, "The C++ module failed to load during appdomain initialization.\n");
        _initatexit_app_domain();
        AppDomainProgress = Language.Progress.Finished;
        InitializationCountProgress = Language.Progress.Started;
        InitializationCount = InitializationCount + 1;
        InitializationCountProgress = Language.Progress.Finished;
        UnloadEventsProgress = Language.Progress.Started;
        RegisterUnloadEvents(a);
        UnloadEventsProgress = Language.Progress.Finished;
    }

    /// <summary>
    /// Throws ModuleLoadException when managed code must not start yet. The setup runs only while
    /// ShouldRunExitCallbacks is true. The string manager comes first, and the process list is
    /// created before the two handlers are added to it. ManagedExitPending is set last.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static void InitializeDefaultDomain()
    {
        if (!__scrt_is_safe_for_managed_code())
        {
            ThrowModuleLoadException("Managed code cannot start while the module's native DllMain runs.\n");
        }

        if (ShouldRunExitCallbacks())
        {
            InitStringManagerStatic();
            __scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
            NativeExitPending = true;
            NativeTermPending = true;
            _initatexit_m();
            RegisterAtExitHandler();
            RegisterAtExitDelegate();
            ManagedExitPending = true;
        }
    }

    /// <summary>
    /// Acts only while some exit work is still pending, so a call after RunExitCallbacks does
    /// nothing.
    /// </summary>
    [System.Security.SecurityCritical]
    internal unsafe static void UninitializeDefaultDomain()
    {
        if (ManagedExitPending || NativeTermPending)
        {
            RunExitCallbacks(null);
        }
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsManagedExit()
    {
        return true;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsNativeExit()
    {
        return true;
    }

    // The process list's own entries: the C runtime's native handlers run through _cexit in RunExitCallbacks,
    // and the module has no managed at-exit work of its own, so both have nothing left to do here.
    internal static void RunModuleAtExit()
    {
    }

    internal static void RunAtExitHandlers()
    {
    }

    /// <summary>
    /// Returns -1 without changes when the process list is missing or no lock object exists, and 0
    /// after adding func. The work is done under the monitor, which is released in finally even if
    /// ReAllocHGlobal throws. When the count reaches capacity, the block grows to AtExitListSize *
    /// 16 bytes, twice the slots: 32 full slots become 512 bytes with 64 slots. End is rebuilt from
    /// the new begin because the block may move.
    /// </summary>
    [System.Security.SecurityCritical]
    internal unsafe static int _atexit_m(delegate*<void> func)
    {
        int result = -1;
        if (AtExitListBegin != null && TryEnterMonitor())
        {
            try
            {
                var begin = (void**)DecodePointer(AtExitListBegin);
                var end = (void**)DecodePointer(AtExitListEnd);
                var count = (ulong)(end - begin);
                if (count == AtExitListSize)
                {
                    var grown = System.Runtime.InteropServices.Marshal.ReAllocHGlobal(new System.IntPtr(begin), new System.IntPtr((long)AtExitListSize * 16L));
                    AtExitListSize = AtExitListSize * 2uL;
                    begin = (void**)grown.ToPointer();
                    end = begin + count;
                    AtExitListBegin = (void**)EncodePointer(begin);
                }

                *end = EncodePointer(func);
                AtExitListEnd = (void**)EncodePointer(end + 1);
                result = 0;
            }
            finally
            {
                TryExitMonitor();
            }
        }

        return result;
    }

    // Runs an at-exit list last-first, frees it and gives back the lock depth that its creation took.
    internal unsafe static void RunAtExitList(ref void** encodedBegin, ref void** encodedEnd)
    {
        // A null begin means the list never existed or has already run. Running a list twice
        // therefore does nothing and gives back no second lock depth.
        if (encodedBegin != null)
        {
            var begin = (void**)DecodePointer(encodedBegin);
            var end = (void**)DecodePointer(encodedEnd);
            // Pre-decrementing end means an empty list, where end equals begin, calls nothing.
            while (--end >= begin)
            {
                ((delegate*<void>)DecodePointer(*end))();
            }

            System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(begin));
            encodedBegin = null;
            encodedEnd = null;
            ReleaseLockDepth();
        }
    }

    [System.Security.SecurityCritical]
    internal unsafe static void _exit_callback()
    {
        RunAtExitList(ref AtExitListBegin, ref AtExitListEnd);
    }

    [System.Security.SecurityCritical]
    internal unsafe static void _app_exit_callback()
    {
        RunAtExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }

    /// <summary>
    /// Null when no handle exists. Otherwise the result is the handle's target.
    /// </summary>
    [System.Security.SecurityCritical]
    internal static object GetLockObject()
    {
        var value = GetManagedValue();
        return (value == null) ? null : ((System.Runtime.InteropServices.GCHandle)value).Target;
    }

    /// <summary>
    /// Allocates a normal handle for value the first time. Later calls only retarget that handle.
    /// </summary>
    [System.Security.SecurityCritical]
    internal unsafe static void StoreManagedValue(object value)
    {
        if (ManagedValueHandle == null)
        {
            ManagedValueHandle = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(value)).ToPointer();
        }
        else
        {
            var handle = System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(ManagedValueHandle));
            handle.Target = value;
        }
    }

    /// <summary>
    /// Frees the handle and clears the field, so a later StoreManagedValue allocates a fresh
    /// handle.
    /// </summary>
    [System.Security.SecurityCritical]
    internal unsafe static void ReleaseManagedValue()
    {
        if (ManagedValueHandle != null)
        {
            System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(ManagedValueHandle)).Free();
            ManagedValueHandle = null;
        }
    }

    /// <summary>
    /// Copies count chars as count * 2 bytes through memmove, so overlapping ranges are allowed.
    /// Returns the position just after the last copied char. Example: 3 chars copy 6 bytes and
    /// return _Dest + 3.
    /// </summary>
    internal unsafe static char* CopyWideChars(char* _First, char* _Last, char* _Dest)
    {
        var count = _Last - _First;
        memmove(_Dest, _First, (ulong)count * 2uL);
        return _Dest + count;
    }

    /// <summary>
    /// Adds 39 bytes: up to 31 for aligning to 32 and 8 for storing the malloc block start just
    /// before the result. A sum that wraps past 2^64 is caught by the &lt;= test. Example: a block
    /// at 0x1008 gives (0x1008 + 39) &amp; ~31 = 0x1020, with the block start stored at 0x1018. The
    /// result is always at least 8 bytes past the block start.
    /// </summary>
    internal unsafe static void* AllocateAligned(ulong _Bytes)
    {
        var blockSize = _Bytes + 39uL;
        if (blockSize <= _Bytes)
        {
            ThrowBadArrayLength();
        }

        var container = (ulong)Allocate(blockSize);
        var pointer = (container + 39uL) & ~31uL;
        ((ulong*)pointer)[-1] = container;
        return (void*)pointer;
    }

    /// <summary>
    /// Must be given the byte size used at allocation. Sizes under 4096 free the pointer itself;
    /// larger sizes free the block start that AllocateAligned saved just before it.
    /// </summary>
    internal unsafe static void DeallocateBuffer(void* _Pointer, ulong _Bytes)
    {
        Deallocate((_Bytes < 4096uL) ? _Pointer : ((void**)_Pointer)[-1]);
    }

    internal static void ThrowBadArrayLength()
    {
        throw new System.OutOfMemoryException("bad array new length");
    }

    // A vector is its first, last and end pointers; this frees its storage and leaves it empty.
    internal unsafe static void TidyVector(void** vector)
    {
        // The byte size passed on is the full capacity, end minus first, which matches the size
        // used at allocation. A vector whose first pointer is null is left as it is.
        if (vector[0] != null)
        {
            DeallocateBuffer(vector[0], (ulong)((byte*)vector[2] - (byte*)vector[0]));
            vector[0] = null;
            vector[1] = null;
            vector[2] = null;
        }
    }

    internal unsafe static void TidyPairVector(std.PairVector* a)
    {
        TidyVector((void**)a);
    }

    internal unsafe static void TidyEntryVector(std.EntryVector* a)
    {
        TidyVector((void**)a);
    }

    internal unsafe static void TidyBlockVector(std.BlockVector* a)
    {
        TidyVector((void**)a);
    }

    /// <summary>
    /// Elements from first up to last are cleared with VariantClear before the storage is freed.
    /// Slots between last and the capacity end are not touched.
    /// </summary>
    internal unsafe static void TidyVariantVector(std.VariantVector* a)
    {
        for (var item = ((_variant_t**)a)[0]; item != ((_variant_t**)a)[1]; item++)
        {
            ClearVariantValue(item);
        }

        TidyVector((void**)a);
    }

    /// <summary>
    /// Each element is a CString handle. Dropping its reference frees that string's data once no
    /// other string shares it.
    /// </summary>
    internal unsafe static void ReleaseStringVector(std.StringVector* a)
    {
        for (var item = ((StringBufferHandle**)a)[0]; item != ((StringBufferHandle**)a)[1]; item++)
        {
            FreeCStringBuffer(item);
        }

        TidyVector((void**)a);
    }

    internal unsafe static void TidyStringList(std.StringList* a)
    {
        for (var item = ((std.WideString**)a)[0]; item != ((std.WideString**)a)[1]; item++)
        {
            TidyWideString(item);
        }

        TidyVector((void**)a);
    }

    /// <summary>
    /// A reserve above 7 means the chars live on the heap and the buffer's first field holds their
    /// pointer. Up to 7 chars plus the terminator fit in place. The freed size is (reserve + 1) * 2
    /// bytes, so a reserve of 15 frees 32 bytes. Afterwards the string is empty and stored in
    /// place.
    /// </summary>
    internal unsafe static void TidyWideString(std.WideString* a)
    {
        if (a->_Myres > 7uL)
        {
            DeallocateBuffer(*(void**)a->_Buf, (a->_Myres + 1uL) * 2uL);
        }

        a->_Mysize = 0uL;
        a->_Myres = 7uL;
        a->_Buf[0] = '\0';
    }

    /// <summary>
    /// Copies size + 1 chars so the terminator comes along. Strings over 7 chars get a heap buffer
    /// of size + 1 chars and a reserve equal to size; shorter strings use the in-place buffer with
    /// reserve 7. a's old storage is not freed here, so callers tidy it first. Example: a 10-char
    /// source allocates 22 bytes and sets the reserve to 10.
    /// </summary>
    internal unsafe static void CopyWideString(std.WideString* a, std.WideString* _Right)
    {
        var size = _Right->_Mysize;
        var source = (_Right->_Myres > 7uL) ? *(char**)_Right->_Buf : _Right->_Buf;
        var dest = (size > 7uL) ? AllocateCharBuffer(null, size + 1uL) : a->_Buf;
        CopyWideChars(source, source + size + 1, dest);
        if (size > 7uL)
        {
            *(char**)a->_Buf = dest;
        }

        a->_Mysize = size;
        a->_Myres = (size > 7uL) ? size : 7uL;
    }

    /// <summary>
    /// The source range and count are read before the target is tidied. The new storage holds
    /// exactly count strings, so last and end both equal dest + count. A count of 0 leaves all
    /// three pointers null.
    /// </summary>
    internal unsafe static void AssignStringListBase(std.StringListBase* a, std.StringListBase* _Right)
    {
        var source = ((std.WideString**)_Right)[0];
        var count = (ulong)(((std.WideString**)_Right)[1] - source);
        TidyStringList((std.StringList*)a);
        var dest = AllocateWideStringBuffer(null, count);
        for (var i = 0uL; i < count; i++)
        {
            CopyWideString(dest + i, source + i);
        }

        ((std.WideString**)a)[0] = dest;
        ((std.WideString**)a)[1] = dest + count;
        ((std.WideString**)a)[2] = dest + count;
    }

    /// <summary>
    /// Binary search for the first char not less than *_Val in a sorted range. Example: searching
    /// "ace" for 'c', the middle 'c' is not less, so the range shrinks to "a"; 'a' is less, so the
    /// result points at 'c'. Searching for 'b' also ends at 'c', which ContainsWideChar rejects
    /// because 'b' &lt; 'c'.
    /// </summary>
    internal unsafe static char* LowerBoundWideChar(char* _First, char* _Last, char* _Val, std.CharLess _Pred)
    {
        var count = _Last - _First;
        while (count > 0)
        {
            var step = count / 2;
            if (_First[step] < *_Val)
            {
                _First = _First + step + 1;
                count = count - step - 1;
            }
            else
            {
                count = step;
            }
        }

        return _First;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool RangesEqualRandomAccess(std.CharRangeIterator first1, std.CharRangeIterator last1, std.CharRangeIterator first2, std.CharRangeIterator last2, std.random_access_iterator_tag firstTag, std.random_access_iterator_tag secondTag)
    {
        var count = last1._Ptr - first1._Ptr;
        if (count != last2._Ptr - first2._Ptr)
        {
            return false;
        }

        for (var i = 0L; i < count; i++)
        {
            if (first1._Ptr[i] != first2._Ptr[i])
            {
                return false;
            }
        }

        return true;
    }

    // The stored finder is boost's token_finderF<is_any_ofF<wchar_t>>: the sorted set (up to 16 chars in place,
    // else a pointer to them) at 0, its size at 32, the compress mode at 40 (0 is token_compress_on).
    internal unsafe static void InvokeStoredFinder(long finder, AdapterHandle* result, std.CharRangeIterator b, std.CharRangeIterator e)
    {
        var size = *(ulong*)(finder + 32L);
        var set = (char*)((size <= 16uL) ? finder : *(long*)finder);
        var less = default(std.CharLess);
        var first = b._Ptr;
        // Skips ahead to the first char found in the set. If there is none, the result is the
        // empty range at the end of the input.
        while (first != e._Ptr && !ContainsWideChar(set, set + size, first, less))
        {
            first++;
        }

        var last = first;
        // The match takes the found char and, while the mode at offset 40 is 0, every following
        // char in the set. Example: "a,,b" with the set {','} and mode 0 gives [1, 3); any other
        // mode gives [1, 2).
        if (first != e._Ptr)
        {
            last++;
            while (*(int*)(finder + 40L) == 0 && last != e._Ptr && ContainsWideChar(set, set + size, last, less))
            {
                last++;
            }
        }

        result->m_Begin._Ptr = first;
        result->m_End._Ptr = last;
    }

    /// <summary>
    /// When either iterator is at the end, the two are equal only if both are. Otherwise the match
    /// bounds, the next position and the end must all agree.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool CompareSplitIterators(boost.algorithm.SplitIteratorBase* a, boost.algorithm.SplitIteratorBase* x)
    {
        if (a->m_bEof || x->m_bEof)
        {
            return a->m_bEof == x->m_bEof;
        }

        return a->m_Match.m_Begin._Ptr == x->m_Match.m_Begin._Ptr && a->m_Match.m_End._Ptr == x->m_Match.m_End._Ptr && a->m_Next._Ptr == x->m_Next._Ptr && a->m_End._Ptr == x->m_End._Ptr;
    }

    /// <summary>
    /// The set storage is freed on its own only when it holds more than 16 chars, since only then
    /// is it on the heap. The finder is then freed and the field zeroed, so a repeated call does
    /// nothing.
    /// </summary>
    internal unsafe static void DestroyFinderBase(boost.algorithm.detail.FinderBase* a)
    {
        var finder = *(long*)a;
        if (finder != 0L)
        {
            if (*(ulong*)(finder + 32L) > 16uL)
            {
                Deallocate(*(void**)finder);
            }

            Deallocate((void*)finder);
            *(long*)a = 0L;
        }
    }

    internal unsafe static void DestroyErrorRecord(ErrorRecordHandle* a)
    {
        DestroyFinderBase((boost.algorithm.detail.FinderBase*)a);
    }

    // A CString points at its chars; before them stand 24 bytes: manager, length, allocated length, references.
    internal unsafe static ATL.IAtlStringMgr* GetStringManager()
    {
        if (StringManager == null)
        {
            // The manager starts with its shared empty string, which counts as shared so that it is never written.
            var nil = (long*)Allocate(32uL);
            // nil[0] makes the block its own manager. nil[1] gives a length and an allocated
            // length of 0 as two ints. nil[2] puts 2 in the reference count at offset 16. nil[3]
            // is the zero char at offset 24, where attached strings point.
            nil[0] = (long)nil;
            nil[1] = 0L;
            nil[2] = 2L;
            nil[3] = 0L;
            StringManager = (ATL.CAtlStringMgr*)nil;
        }

        return GetStringManagerInterface(StringManager);
    }

    /// <summary>
    /// Points the string at offset 24 of the manager block, the zero char of the shared empty data.
    /// Its length and reference count are then read from the manager's own header.
    /// </summary>
    internal unsafe static void AttachStringManager(StringHandle* _Str, ATL.IAtlStringMgr* pStringMgr)
    {
        *(long*)_Str = (long)pStringMgr + 24L;
    }

    /// <summary>
    /// The shared empty data is skipped. Otherwise the count at offset 16 is dropped atomically,
    /// and the block is freed once the count falls to 0 or below, so shared data goes only when the
    /// last string lets go of it.
    /// </summary>
    internal unsafe static void ReleaseStringData(long pData)
    {
        if (pData != (long)StringManager && System.Threading.Interlocked.Decrement(ref *(int*)(pData + 16L)) <= 0)
        {
            Deallocate((void*)pData);
        }
    }

    /// <summary>
    /// Acts only when the length at offset 8 is nonzero. The manager is read before the release can
    /// free the block, and the string is then pointed at that manager's empty data.
    /// </summary>
    internal unsafe static void EmptyString(StringHandle* _Str)
    {
        var data = *(long*)_Str - 24L;
        if (*(int*)(data + 8L) != 0)
        {
            var manager = *(ATL.IAtlStringMgr**)data;
            ReleaseStringData(data);
            AttachStringManager(_Str, manager);
        }
    }

    /// <summary>
    /// A new block is made when the data is shared (count above 1) or too small; otherwise the
    /// current buffer is returned for writing in place. The new block keeps the manager, copies up
    /// to nMinBufferLength existing chars, and starts with one reference. Example: 5 chars need 24
    /// + 6 * 2 = 36 bytes. The shared empty data has count 2, so it always takes this path.
    /// </summary>
    internal unsafe static char* GetStringBuffer(StringHandle* _Str, int nMinBufferLength)
    {
        var data = *(long*)_Str - 24L;
        if (*(int*)(data + 16L) > 1 || *(int*)(data + 12L) < nMinBufferLength)
        {
            var length = System.Math.Min(*(int*)(data + 8L), nMinBufferLength);
            var fresh = (long)Allocate((ulong)AddIntChecked(24, AddIntChecked(nMinBufferLength, 1) * 2));
            *(long*)fresh = *(long*)data;
            *(int*)(fresh + 8L) = length;
            *(int*)(fresh + 12L) = nMinBufferLength;
            *(int*)(fresh + 16L) = 1;
            CopyWideChars((char*)(data + 24L), (char*)(data + 24L) + length, (char*)(fresh + 24L));
            ReleaseStringData(data);
            *(long*)_Str = fresh + 24L;
        }

        return *(char**)_Str;
    }

    /// <summary>
    /// nNewLength must not exceed the allocated length, since the terminator is written at data +
    /// 24 + nNewLength * 2.
    /// </summary>
    internal unsafe static void ReleaseStringBufferLength(StringHandle* _Str, int nNewLength)
    {
        var data = *(long*)_Str - 24L;
        *(int*)(data + 8L) = nNewLength;
        *(char*)(data + 24L + nNewLength * 2L) = '\0';
    }

    /// <summary>
    /// A null source counts as length 0 and empties the string. Otherwise the buffer is sized for
    /// exactly length chars and filled, and then the length and terminator are set.
    /// </summary>
    internal unsafe static void SetWideString(StringHandle* _Str, char* pszSrc)
    {
        var length = 0;
        while (pszSrc != null && pszSrc[length] != '\0')
        {
            length++;
        }

        if (length == 0)
        {
            EmptyString(_Str);
            return;
        }

        CopyWideChars(pszSrc, pszSrc + length, GetStringBuffer(_Str, length));
        ReleaseStringBufferLength(_Str, length);
    }

    /// <summary>
    /// The length is the int 16 bytes before the chars, which is the length field at offset 8 of
    /// the header.
    /// </summary>
    internal unsafe static string MarshalCStringToString(StringBufferHandle* _Str)
    {
        return new string(_Str->m_pszData, 0, *(int*)((long)_Str->m_pszData - 16L));
    }

    /// <summary>
    /// Each entry is a 16-bit length followed by that many UTF-16 chars, so skipping one entry
    /// moves 2 + nLength * 2 bytes. The index within the block is id &amp; 15, and the loop stops
    /// at the resource end. Example: id 37 skips five entries. Landing past the end or on an empty
    /// entry gives null.
    /// </summary>
    internal unsafe static ATL.ATLSTRINGRESOURCEIMAGE* GetStringResourceImage(HINSTANCE__* hInstance, HRSRC__* hResource, uint id)
    {
        var hGlobal = LoadResource(hInstance, hResource);
        var image = (hGlobal == null) ? null : (ATL.ATLSTRINGRESOURCEIMAGE*)LockResource(hGlobal);
        if (image == null)
        {
            return null;
        }

        var imageEnd = (byte*)image + SizeofResource(hInstance, hResource);
        for (var index = id & 15u; index > 0u && (byte*)image < imageEnd; index--)
        {
            image = (ATL.ATLSTRINGRESOURCEIMAGE*)((byte*)image + 2 + image->nLength * 2);
        }

        return ((byte*)image >= imageEnd || image->nLength == 0) ? null : image;
    }

    /// <summary>
    /// Marshal.ThrowExceptionForHR throws for negative values and returns for the rest. Every value
    /// passed to it in this class is negative, so each call here throws.
    /// </summary>
    internal static void ThrowHResult(int hr)
    {
        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
    }

    internal unsafe static System.Data.DbType GetDataParameterDbType(BelretecIDataParameterImp* this_ptr)
    {
        return this_ptr->m_DbType;
    }

    internal unsafe static void SetDataParameterDbType(BelretecIDataParameterImp* this_ptr, System.Data.DbType* type)
    {
        this_ptr->m_DbType = *type;
    }

    internal unsafe static System.Data.ParameterDirection GetDataParameterDirection(BelretecIDataParameterImp* this_ptr)
    {
        return this_ptr->m_Direction;
    }

    internal unsafe static void SetDataParameterDirection(BelretecIDataParameterImp* this_ptr, System.Data.ParameterDirection* dir)
    {
        this_ptr->m_Direction = *dir;
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal unsafe static bool IsDataParameterNullable(BelretecIDataParameterImp* this_ptr)
    {
        return this_ptr->m_IsNullable;
    }

    /// <summary>
    /// Copies the chars from sName's buffer into m_ParameterName through AssignWideString. sName
    /// itself keeps its own data.
    /// </summary>
    internal unsafe static void SetDataParameterName(BelretecIDataParameterImp* this_ptr, StringBufferHandle* sName)
    {
        AssignWideString(&this_ptr->m_ParameterName, sName->m_pszData);
    }

    internal unsafe static void SetDataParameterSourceColumn(BelretecIDataParameterImp* this_ptr, StringBufferHandle* sSource)
    {
        AssignWideString(&this_ptr->m_SourceColumn, sSource->m_pszData);
    }

    internal unsafe static System.Data.DataRowVersion GetDataParameterRowVersion(BelretecIDataParameterImp* this_ptr)
    {
        return this_ptr->m_SourceVersion;
    }

    internal unsafe static void SetDataParameterRowVersion(BelretecIDataParameterImp* this_ptr, System.Data.DataRowVersion* ver)
    {
        this_ptr->m_SourceVersion = *ver;
    }

    internal unsafe static void SetDataParameterValue(BelretecIDataParameterImp* this_ptr, _variant_t* val)
    {
        VariantCopy((tagVARIANT*)&this_ptr->m_Value, (tagVARIANT*)val);
    }
}
