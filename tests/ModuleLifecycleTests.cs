using System;
using System.Threading;
using Xunit;

public class ModuleLifecycleTests
{
    /// <summary>
    /// The first use of Module1 starts the module; OnAppDomainUnload, as the unload events call it,
    /// undoes the start once.
    /// </summary>
    [Fact]
    public unsafe void FirstUseStartsTheModuleAndUnloadUndoesItOnce()
    {
        Assert.Equal(1, Module1.exitRegistered);
        Assert.True(Module1.processStarted && Module1.nativeStarted && Module1.cexitPending);
        Assert.Equal(__enative_startup_state.__initialized, Module1.__native_startup_state);
        Assert.True(Module1.__onexitbegin_m != null);
        Assert.Equal(sizeof(void*), (nint)Module1.__onexitend_app_domain - (nint)Module1.__onexitbegin_app_domain);
        Assert.True(Module1.IsLockInitialized());

        Module1.OnAppDomainUnload(null, EventArgs.Empty);

        Assert.False(Module1.IsLockInitialized());
        Assert.True(Module1.__onexitbegin_app_domain == null && Module1.__onexitend_app_domain == null);
        Assert.Equal(0, Module1.appDomainRefCount);
        Assert.False(Module1.processStarted || Module1.nativeStarted || Module1.cexitPending);
        Assert.Equal(__enative_startup_state.__uninitialized, Module1.__native_startup_state);

        Module1.OnAppDomainUnload(null, EventArgs.Empty);

        Assert.Equal(0, Module1.appDomainRefCount);
        Assert.True(Module1.__onexitbegin_app_domain == null);
    }

    /// <summary>
    /// A reference given back after a load failure, whose exit entry throws, ends in the exception
    /// that keeps the load failure and the release failure both.
    /// </summary>
    [Fact]
    public unsafe void FailedReleaseKeepsBothExceptions()
    {
        if (Module1.__onexitbegin_app_domain == null)
        {
            Module1._initatexit_app_domain();
        }
        Assert.Equal(0, Module1._atexit_m_appdomain(&ThrowOnExit));
        Interlocked.Increment(ref Module1.appDomainRefCount);
        var loadFailure = new InvalidOperationException("load");

        var thrown = Assert.Throws<CrtImplementationDetails.ModuleLoadExceptionHandlerException>(() => Module1.ReleaseAppDomainRef(null, loadFailure));

        Assert.Same(loadFailure, thrown.InnerException);
        Assert.Equal("exit", thrown.NestedException.Message);
    }

    private static void ThrowOnExit()
    {
        throw new NotSupportedException("exit");
    }
}
