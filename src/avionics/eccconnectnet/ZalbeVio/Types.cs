// The native and managed types that Module1 names, in the namespaces it gives. Types that it only names in
// signatures or empty Release* bodies are empty; the others hold just the fields that its jobs read, in x64 layout.

internal unsafe struct StringHandle { internal char* m_pszData; }
/// <summary>
/// m_PszData points at the text itself. The tests find the reference count as an int 8 bytes before
/// it.
/// </summary>
internal unsafe struct StringBufferHandle { internal char* m_pszData; }
internal unsafe struct AnchorHandle { internal void* _handle; }
/// <summary>
/// A range as two char pointers, begin then end. The finder tests read it as the separator run
/// found, and an empty match has begin equal to end.
/// </summary>
internal struct AdapterHandle { internal std.CharRangeIterator m_Begin; internal std.CharRangeIterator m_End; }
internal struct MarkerHandle { }
internal struct HINSTANCE__ { }
internal struct HRSRC__ { }
/// <summary>
/// The explicit 24-byte size matches a VARIANT on x64. Without it an empty struct is 1 byte, and
/// tagVARIANT* arithmetic would step 1 byte instead of 24.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
internal struct tagVARIANT { }
/// <summary>
/// The 24-byte size lets _variant_t* arithmetic step one whole VARIANT. It also places
/// m_SourceVersion 24 bytes after m_Value in BelretecIDataParameterImp.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 24)]
internal struct _variant_t { }
internal enum __scrt_native_startup_state { uninitialized, initializing, initialized }

internal struct BelretecIDataParameterImp
{
    /// <summary>
    /// Field order and sizes fix the x64 offsets the jobs read. The enums sit at 0 and 4, the two
    /// names at 8 and 16, the value at 24, the row version at 48 and the nullable flag at 52.
    /// </summary>
    internal System.Data.DbType m_DbType;
    internal System.Data.ParameterDirection m_Direction;
    internal StringBufferHandle m_ParameterName;
    internal StringBufferHandle m_SourceColumn;
    internal _variant_t m_Value;
    internal System.Data.DataRowVersion m_SourceVersion;
    internal bool m_IsNullable;
}

internal struct BelretecDbParameterImp { internal BelretecIDataParameterImp m_Parameter; }
internal struct BelretecSQLiteEngineImp { }
internal struct BelretecMgdException { }
internal struct BelretecMgdSQLiteException { }
internal struct ErrorRecordHandle { }
internal struct IteratorStateHandle { }
internal struct IndexHandle { }
internal struct BinderHandle { }
internal struct BufferHandle { }
internal struct ChannelHandle { }
internal struct ColumnHandle { }
internal struct CommandHandle { }
internal struct ConverterHandle { }
internal struct CursorHandle { }
internal struct DecoderHandle { }
internal struct EncoderHandle { }
internal struct FilterHandle { }
internal struct ListenerHandle { }
internal struct LoggerHandle { }
internal struct MapperHandle { }
internal struct MonitorHandle { }
internal struct ObserverHandle { }
internal struct ParameterHandle { }
internal struct PipeHandle { }
internal struct ProfilerHandle { }
internal struct ProviderHandle { }
internal struct QueueHandle { }
internal struct ReaderHandle { }
internal struct ResolverHandle { }
internal struct ResultHandle { }
internal struct RowHandle { }
internal struct ScannerHandle { }
internal struct SchedulerHandle { }
internal struct SerializerHandle { }
internal struct SessionHandle { }
internal struct SocketHandle { }
internal struct StatementHandle { }
internal struct StreamHandle { }
internal struct TableHandle { }
internal struct TimerHandle { }
internal struct ValidatorHandle { }
internal struct type_info { }
internal struct _s__ThrowInfo { }
internal struct _RTL_CRITICAL_SECTION { }
internal struct _EXCEPTION_POINTERS { }
internal struct __std_exception_data { }
internal struct __std_type_info_data { }

namespace Language
{
    internal unsafe struct LanguageSupport { internal void* _lang_support_error_message; }
    internal enum Progress { NotStarted, Started, Finished }
    internal class ThisModule { }

    internal class ModuleLoadException : System.Exception
    {
        internal ModuleLoadException(string message) : base(message) { }
        internal ModuleLoadException(string message, System.Exception innerException) : base(message, innerException) { }
    }

    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        internal ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        internal System.Exception NestedException { get; }
    }

    // Runs the handlers that modules add, last added first, when the domain unloads or the process exits.
    internal class ModuleUninitializer
    {
        /// <summary>
        /// As a static readonly instance the constructor runs once, so the two events are
        /// subscribed once.
        /// </summary>
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();
        /// <summary>
        /// A Stack, so enumeration yields the last handler added first.
        /// </summary>
        internal readonly System.Collections.Generic.Stack<System.EventHandler> handlers = new System.Collections.Generic.Stack<System.EventHandler>();

        private ModuleUninitializer()
        {
            // Both events run the same list, and running does not remove handlers. If both events
            // fire, each handler runs twice.
            System.AppDomain.CurrentDomain.DomainUnload += SingletonDomainUnload;
            System.AppDomain.CurrentDomain.ProcessExit += SingletonDomainUnload;
        }

        internal void AddHandler(System.EventHandler handler)
        {
            // Push and the enumeration in SingletonDomainUnload must not overlap. A Stack changed
            // during enumeration makes the enumerator throw InvalidOperationException. A handler
            // that calls AddHandler on the same thread re-enters this lock and hits that throw.
            lock (handlers)
            {
                handlers.Push(handler);
            }
        }

        private void SingletonDomainUnload(object source, System.EventArgs arguments)
        {
            lock (handlers)
            {
                foreach (var handler in handlers)
                {
                    handler(source, arguments);
                }
            }
        }
    }
}

namespace PlacementNew
{
    internal struct __clr_placement_new_t { }
}

namespace msclr
{
    internal unsafe struct AutoHandle { internal void* _handle; }
}

namespace msclr.interop.details
{
    internal struct CharBuffer { }
}

namespace ATL
{
    /// <summary>
    /// nLength counts chars, and the text starts at achString with no terminator. Read exactly
    /// nLength chars from &amp;achString.
    /// </summary>
    internal struct ATLSTRINGRESOURCEIMAGE { internal ushort nLength; internal char achString; }
    internal struct CAtlException { internal int m_hr; }
    internal struct IAtlStringMgr { }
    internal struct CAtlStringMgr { }
    internal struct CAtlBaseModule { }
    internal struct CAtlComModule { }
}

namespace ATL.ATLImplementationDetails
{
    internal struct CAtlStringMgrStaticInitializer { }
}

namespace std
{
    /// <summary>
    /// A single pointer, so it has the same size and layout as a char*.
    /// </summary>
    internal unsafe struct CharRangeIterator { internal char* _Ptr; }
    internal struct CharLess { }
    internal struct random_access_iterator_tag { }

    // std::wstring: up to 7 chars inline in _Buf, else _Buf holds the pointer to them.
    internal unsafe struct WideString
    {
        /// <summary>
        /// 16 bytes hold up to 7 chars plus a terminator. When _Myres is above 7, the first 8 bytes
        /// hold the pointer to the chars instead.
        /// </summary>
        internal fixed char _Buf[8];
        /// <summary>
        /// _Mysize counts chars without the terminator, and _Myres is the capacity. The whole
        /// struct is 32 bytes.
        /// </summary>
        internal ulong _Mysize;
        internal ulong _Myres;
    }

    internal struct BlockAllocator { }
    internal struct BlockItem { }
    internal struct BlockVector { }
    internal struct CharAllocator { }
    internal struct CharType { }
    internal struct CommandPointer { }
    internal struct DataEntry { }
    internal struct EntryAllocator { }
    internal struct EntryItem { }
    internal struct EntryVector { }
    internal struct FacetEntry { }
    internal struct FactoryHolder { }
    internal struct FactoryPointer { }
    internal struct LocaleNode { }
    internal struct ObjectPointer { }
    internal struct PairAllocator { }
    internal struct PairItem { }
    internal struct PairVector { }
    internal struct ParameterPointer { }
    internal struct RefCountObject { }
    internal struct StringAllocator { }
    internal struct StringArrayHolder { }
    internal struct StringList { }
    internal struct StringListBase { }
    internal struct StringListHolder { }
    internal struct StringPair { }
    internal struct StringVector { }
    internal struct VariantAllocator { }
    internal struct VariantVector { }
    internal struct WideStringAllocator { }
    internal struct WideStringHolder { }
    internal struct _Lockit { }
    internal struct _Ref_count_base { }
    internal struct exception { }
    internal struct StringStorage { internal struct _Bxty { } }
    internal struct locale { internal struct _Locimp { } internal struct facet { } internal struct id { } }
}

namespace boost.algorithm
{
    // The split iterator: its stored finder, the current match, where the next search starts, the end, eof.
    internal struct SplitIteratorBase
    {
        /// <summary>
        /// Only obj_ptr is stored, pointing at the heap finder. DestroyBoostIterator frees it and
        /// sets it to null.
        /// </summary>
        internal boost.detail.function.function_buffer m_Finder;
        internal AdapterHandle m_Match;
        internal std.CharRangeIterator m_Next;
        internal std.CharRangeIterator m_End;
        /// <summary>
        /// Equality looks at eof first. Two eof iterators are equal whatever m_Next holds.
        /// </summary>
        internal bool m_bEof;
    }
}

namespace boost.algorithm.detail
{
    internal struct FinderBase { }
    internal struct FinderHolder { }
}

namespace boost.detail.function
{
    internal unsafe struct function_buffer { internal void* obj_ptr; }
}

namespace boost.iterators
{
    internal struct SplitIterator { }
    internal struct TransformIterator { }
}

namespace boost.range_detail
{
    internal struct RangeEntry { }
}

namespace BelretecSystem
{
    internal struct Object { }
}

namespace BelretecSystem.Data
{
    internal struct DataRow { }
    internal struct DataSet { }
    internal struct DataTable { }
    internal struct IDataParameter { }
    internal struct IEnumerator { }
}

namespace BelretecSystem.Data.SQLite
{
    internal struct SQLiteEngine { }
}

namespace BelretecSystem.Data.Common
{
    internal struct DbCommand { }
    internal struct DbCommandBuilder { }
    internal struct DbConnection { }
    internal struct DbDataAdapter { }
    internal struct DbDataReader { }
    internal struct DbDataSourceEnumerator { }
    internal struct DbParameter { }
    internal struct DbParameterCollection { }
    internal struct DbProviderFactory { }
    internal struct DbTransaction { }
}
