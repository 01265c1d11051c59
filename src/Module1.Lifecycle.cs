using System;
using System.Runtime.InteropServices;

/// <summary>
/// The module's start and unload state, and the members that join the lifecycle code of Module1:
/// the load stages, the two exit lists and the lock handle that guards them.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// processStarted is set while the per-process part is started, nativeStarted while the native
    /// part is started, and cexitPending while _cexit is still to run for it.
    /// </summary>
    internal static bool processStarted;

    internal static bool nativeStarted;

    internal static bool cexitPending;

    /// <summary>
    /// The references InitializeCppModule takes; the release of the last one runs RunExitCallback.
    /// </summary>
    internal static int appDomainRefCount;

    /// <summary>
    /// The per-process exit list, from __onexitbegin_m to __onexitend_m, with room for
    /// __exit_list_size_m entries of 4 bytes.
    /// </summary>
    internal static uint __exit_list_size_m;

    internal unsafe static void* __onexitend_m;

    internal unsafe static void* __onexitbegin_m;

    /// <summary>
    /// uint.MaxValue means unset: no DLL entry has reported a reason.
    /// </summary>
    internal static uint __native_dllmain_reason = uint.MaxValue;

    internal static uint __native_vcclrit_reason = uint.MaxValue;

    internal static __enative_startup_state __native_startup_state;

    /// <summary>
    /// A mixed-mode module starts this code from its module constructor; here the first use of
    /// Module1 does.
    /// </summary>
    unsafe static Module1()
    {
        CrtImplementationDetails.LanguageSupport support;
        AllocCookie(&support);
        try
        {
            InitializeCppModule(&support);
        }
        finally
        {
            FreeCookie(&support);
        }
    }

    /// <summary>
    /// Runs the load stages in order. Each records its failure message in the cookie before it
    /// runs; exitRegistered is set last, once OnAppDomainUnload has something to undo.
    /// </summary>
    internal unsafe static void RunLoadStages(CrtImplementationDetails.LanguageSupport* support)
    {
        FailInitAppDomain(support);
        SetGCHandleTarget((NativeHandle*)support, "The C++ module failed to load during appdomain initialization.\n");
        ResetExitRegistered();
        ResetExitSignaled();
        ResetAppDomainReady();
        ResetThreadState();
        ResetUnloadState();
        ResetShutdownState();
        ResetStartupState();
        _initatexit_app_domain();
        RegisterAtexitCallback();
        RegisterUnloadEvents(support);
        exitRegistered = 1;
    }

    /// <summary>
    /// Starts the native and the per-process parts, whichever IsCppRuntimeShutdown still finds
    /// missing.
    /// </summary>
    internal static void InitializeDefaultAppDomain()
    {
        if (!IsCppRuntimeShutdown())
        {
            return;
        }
        if (IsNativeStartedFromManaged() && !nativeStarted && __native_startup_state == __enative_startup_state.__uninitialized)
        {
            __native_startup_state = __enative_startup_state.__initialized;
            nativeStarted = true;
            cexitPending = true;
        }
        if (HasPerProcessPart() && !processStarted)
        {
            processStarted = _initatexit_m() != 0;
        }
    }

    /// <summary>
    /// The module has a per-process part: its exit list.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasPerProcessPart()
    {
        return true;
    }

    /// <summary>
    /// True when the native part is started from managed code rather than from the DLL entry.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeStartedFromManaged()
    {
        return ShouldSkipDllMain();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLockInitialized()
    {
        fixed (CrtImplementationDetails.HandleHolder* holder = &lockHandle)
        {
            return GetHandleValue(holder) != null;
        }
    }

    internal unsafe static void InitializeLock()
    {
        fixed (CrtImplementationDetails.HandleHolder* holder = &lockHandle)
        {
            *(int*)holder = GCHandle.ToIntPtr(GCHandle.Alloc(new object())).ToInt32();
        }
    }

    /// <summary>
    /// The app-domain exit entry that RegisterAtexitCallback registers: frees the lock handle.
    /// </summary>
    internal unsafe static void FreeLock()
    {
        fixed (CrtImplementationDetails.HandleHolder* holder = &lockHandle)
        {
            ValueType handle = GetHandleValue(holder);
            if (handle != null)
            {
                ((GCHandle)handle).Free();
            }
            *(int*)holder = 0;
        }
    }

    internal unsafe static void RunExitCallback()
    {
        ExitCallback(null);
    }

    /// <summary>
    /// Appends function to the app-domain exit list. Returns 0, or -1 when there is no list or it
    /// cannot grow.
    /// </summary>
    internal unsafe static int _atexit_m_appdomain(delegate*<void> function)
    {
        return AppendExitEntry(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain, function);
    }

    internal unsafe static void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }

    internal unsafe static void _exit_callback()
    {
        RunExitList(ref __onexitbegin_m, ref __onexitend_m);
    }

    /// <summary>
    /// size counts the 4-byte slots of the block, as _initatexit_m and _initatexit_app_domain set
    /// it; an entry holds a function pointer and takes as many slots as a pointer needs. A full
    /// block is doubled.
    /// </summary>
    private unsafe static int AppendExitEntry(ref void* begin, ref void* end, ref uint size, delegate*<void> function)
    {
        if (begin == null)
        {
            return -1;
        }
        nint used = (nint)end - (nint)begin;
        if (used + sizeof(void*) > size * 4L)
        {
            IntPtr grown;
            try
            {
                grown = Marshal.ReAllocHGlobal((IntPtr)begin, (IntPtr)(size * 8L));
            }
            catch (OutOfMemoryException)
            {
                return -1;
            }
            begin = grown.ToPointer();
            end = (void*)((nint)begin + used);
            size *= 2;
        }
        *(void**)end = function;
        end = (void*)((nint)end + sizeof(void*));
        return 0;
    }

    /// <summary>
    /// Runs the entries newest first. Each is taken off the list before it runs, so none runs
    /// twice, even when one throws. The block is freed once the list is empty.
    /// </summary>
    private unsafe static void RunExitList(ref void* begin, ref void* end)
    {
        if (begin == null)
        {
            return;
        }
        while ((nint)end > (nint)begin)
        {
            end = (void*)((nint)end - sizeof(void*));
            ((delegate*<void>)*(void**)end)();
        }
        Marshal.FreeHGlobal((IntPtr)begin);
        begin = null;
        end = null;
    }

    /// <summary>
    /// Empties the node list whose container holds the head node's address at offset 4 and the
    /// count at offset 8. A node holds the next node's address at 0 and the previous one's at 4.
    /// </summary>
    internal unsafe static void ClearNodeList(std.StdAllocator* _this)
    {
        int head = *(int*)((nint)_this + 4);
        int node = *(int*)head;
        *(int*)head = head;
        *(int*)(head + 4) = head;
        *(int*)((nint)_this + 8) = 0;
        while (node != head)
        {
            int next = *(int*)node;
            DeallocateNode((std.StdNodeAllocator*)_this, (std.StdNode._Node*)node, 1u);
            node = next;
        }
    }

    internal unsafe static void DestroyNodeList(std.StdAllocator* _this)
    {
        ClearNodeList(_this);
        DeallocateNode((std.StdNodeAllocator*)_this, (std.StdNode._Node*)(*(int*)((nint)_this + 4)), 1u);
        *(int*)((nint)_this + 4) = 0;
    }
}
