using System;
using System.Collections.Generic;
using System.Reflection;
using Language;
using Xunit;

// Module start and unload, at-exit lists, the module lock, method pointers.
public unsafe class ModuleTests
{
    private static readonly List<string> Ran = new List<string>();

    private static void First() => Ran.Add("first");

    private static void Later() => Ran.Add("later");

    // Loads the module once more, as a new domain load does.
    private static void Load()
    {
        // Init, Load, then Release in finally, so support is released even when loading throws.
        LanguageSupport support;
        Module1.InitLanguageSupport(&support);
        try
        {
            Module1.LoadLanguageSupport(&support);
        }
        finally
        {
            Module1.ReleaseLanguageSupport(&support);
        }
    }

    [Fact]
    public void FirstUseStartsTheModule()
    {
        // The first use of Module1 starts it once. A failed phase or an unload changes these
        // values, so the other tests restore them.
        Assert.Equal(1, Module1.InitializationCount);
        Assert.Equal(1, Module1.ModuleReferenceCount);
        Assert.All(new[] { Module1.DefaultDomainProgress, Module1.AppDomainProgress, Module1.InitializationCountProgress, Module1.UnloadEventsProgress }, p => Assert.Equal(Progress.Finished, p));
        Assert.True(Module1.AtExitListBegin != null && Module1.__onexitbegin_app_domain != null);
        Assert.True(Module1.ManagedExitPending && Module1.NativeTermPending);
        Assert.Contains(new EventHandler(Module1.OnDomainUnload), ModuleUninitializer._ModuleUninitializer.handlers);
    }

    [Fact]
    public void FailingPhaseEndsInModuleLoadExceptionWithItsMessageAndCause()
    {
        // With reason 1 the default-domain phase fails and stays Started without taking a
        // reference. The finally restores uint.MaxValue, then unloads and loads again so later
        // tests see a started module.
        Module1.__scrt_native_dllmain_reason = 1u;
        try
        {
            var e = Assert.Throws<ModuleLoadException>(() => Load());
            Assert.Equal("The C++ module failed to load while attempting to initialize the default appdomain.\n", e.Message);
            Assert.IsType<ModuleLoadException>(e.InnerException);
            Assert.Equal(Progress.Started, Module1.DefaultDomainProgress);
            Assert.Equal(1, Module1.ModuleReferenceCount);
        }
        finally
        {
            Module1.__scrt_native_dllmain_reason = uint.MaxValue;
            Module1.UnloadLanguageSupport(null, null);
            Load();
        }
    }

    [Fact]
    public void AtExitFunctionsRunLastFirstPastTheFirstList()
    {
        var begin = Module1.AtExitListBegin;
        var end = Module1.AtExitListEnd;
        var size = Module1.AtExitListSize;
        Ran.Clear();
        // The exit callback uses up the list, so the original list is saved here and restored at
        // the end.
        Assert.Equal(1, Module1._initatexit_m());
        Assert.Equal(0, Module1._atexit_m(&First));
        // 41 entries in all exceed the first list's room. First was added first, so it runs last.
        for (var i = 0; i < 40; i++)
        {
            Assert.Equal(0, Module1._atexit_m(&Later));
        }

        Module1._exit_callback();
        Assert.Equal(41, Ran.Count);
        Assert.Equal("first", Ran[40]);
        // Once the exit callback has run, adding gives -1.
        Assert.Equal(-1, Module1._atexit_m(&First));
        Module1.AtExitListBegin = begin;
        Module1.AtExitListEnd = end;
        Module1.AtExitListSize = size;
    }

    [Fact]
    public void DomainUnloadRunsAppDomainListThenTearsDownForTheLastReference()
    {
        Ran.Clear();
        // The app-domain list pointers are stored encoded. Decode before writing and encode the
        // new end.
        var list = (void**)Module1.DecodePointer(Module1.__onexitbegin_app_domain);
        list[0] = Module1.EncodePointer((delegate*<void>)&First);
        Module1.__onexitend_app_domain = (void**)Module1.EncodePointer(list + 1);

        Module1.OnDomainUnload(null, EventArgs.Empty);

        Assert.Equal(new[] { "first" }, Ran);
        // Unloading the last reference clears the counts, the pending flags, both lists and the
        // lock object. Load restores a started module.
        Assert.Equal(0, Module1.ModuleReferenceCount);
        Assert.False(Module1.ManagedExitPending || Module1.NativeTermPending || Module1.NativeExitPending);
        Assert.True(Module1.AtExitListBegin == null && Module1.__onexitbegin_app_domain == null);
        Assert.Null(Module1.GetLockObject());
        Load();
        Assert.Equal(1, Module1.ModuleReferenceCount);
    }

    [Fact]
    public void LockObjectLivesWhileTheDepthIsAboveZero()
    {
        var handle = Module1.ManagedValueHandle;
        var depth = Module1.LockDepth;
        // Starting from no handle and depth 0 means no lock object exists. The saved values are
        // restored at the end.
        Module1.ManagedValueHandle = null;
        Module1.LockDepth = 0;
        Assert.False(Module1.TryEnterMonitor());

        Module1.EnterLockDepth();
        Module1.EnterLockDepth();
        // The lock object is created once the depth is above zero and is kept until the depth
        // returns to 0.
        var lockObject = Module1.GetLockObject();
        Module1.ExitLockDepth();
        Assert.Same(lockObject, Module1.GetLockObject());
        Assert.True(Module1.TryEnterMonitor());
        Assert.True(Module1.TryExitMonitor());
        Module1.ExitLockDepth();

        Assert.Null(Module1.GetLockObject());
        Assert.False(Module1.TryEnterMonitor());
        Module1.ManagedValueHandle = handle;
        Module1.LockDepth = depth;
    }

    [Fact]
    public void MethodTokenOfThisModuleResolvesToACallablePointer()
    {
        var token = typeof(Module1).GetMethod("GetStringManager", BindingFlags.NonPublic | BindingFlags.Static).MetadataToken;
        // The metadata token is passed as a function pointer and resolved inside this module to
        // GetStringManager.
        var pointer = Module1.ResolveMethodPointer((delegate*<void*>)token);
        Assert.True(pointer() == Module1.GetStringManager());
    }
}
