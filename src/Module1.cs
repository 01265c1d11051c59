/*
 * Holds the managed side of starting and stopping a mixed native and managed C++ module, a large
 * table of native entry points, and small helpers that read and write native objects at fixed byte
 * offsets. Loading goes through AllocCookie and then InitializeCppModule. That method takes one
 * reference on appDomainRefCount and keeps the current failure message in a GC handle stored
 * inside the cookie; on failure it gives the reference back and reports that message. Unloading
 * goes through OnAppDomainUnload or ReleaseAppDomainRef, which decrement the same count and run
 * RunExitCallback only on the call that reaches zero. Most helpers store pointers and handles as
 * 32-bit ints.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using Microsoft.VisualC;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps each of these statics at one address for the life of the app
    /// domain, so native code can hold a pointer to it. exitSignaled becomes 1 through the
    /// Interlocked.Exchange in OnAppDomainUnload, and ResetExitSignaled is the only shown method
    /// that puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int exitSignaled;

    /// <summary>
    /// startupState and the other Progress.State fields below are set back to Progress.State.Idle
    /// by their Reset methods in this class; none of the methods shown here move them to any other
    /// state.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State startupState;

    /// <summary>
    /// Cleared by ResetAppDomainReady; no method shown in this class sets it to true.
    /// </summary>
    [FixedAddressValueType]
    internal static bool appDomainReady;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State unloadState;

    /// <summary>
    /// OnAppDomainUnload does nothing unless this is nonzero, so a zero here means unload
    /// notifications are ignored. ResetExitRegistered writes 0 to it.
    /// </summary>
    [FixedAddressValueType]
    internal static int exitRegistered;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State threadState;

    [FixedAddressValueType]
    internal static CrtImplementationDetails.Progress.State shutdownState;

    /// <summary>
    /// Set to 32 by _initatexit_app_domain together with a 128-byte block, which gives 128 / 32 = 4
    /// bytes per entry, matching the 4-byte pointers the helpers in this class assume.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// A HandleHolder keeps a GC handle as its first 32-bit word; GetHandleValue shows the reading
    /// rule, where a zero word means no handle.
    /// </summary>
    [FixedAddressValueType]
    internal static CrtImplementationDetails.HandleHolder lockHandle;

    /// <summary>
    /// _initatexit_app_domain points this at a block from Marshal.AllocHGlobal and sets
    /// __onexitend_app_domain to the same address, so the range between them starts out empty.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* __onexitbegin_app_domain;

    /// <summary>
    /// Starts equal to __onexitbegin_app_domain after initialization; until something moves it, the
    /// distance between the two pointers is zero.
    /// </summary>
    [FixedAddressValueType]
    internal unsafe static void* __onexitend_app_domain;

    /// <summary>
    /// This declaration has no DllImport. MethodImplOptions.Unmanaged marks the body as native code
    /// inside this same image rather than as an export of another library.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Every DllImport here sets SetLastError = true, so the runtime saves the thread's last Win32
    /// error after each call and Marshal.GetLastWin32Error can read it.
    /// SuppressUnmanagedCodeSecurity removes the per-call security stack walk.
    /// </summary>
    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _amsg_exit(int p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern void __security_init_cookie();

    /// <summary>
    /// CloseSocketComm calls this with 50 after closing its socket. The argument is a count of
    /// milliseconds.
    /// </summary>
    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void Sleep(uint p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void box(string p0, Exception p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void box(string p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void boy();

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void boz(Exception p0, Exception p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void bpa(EventHandler p0);

    /// <summary>
    /// _cexit runs the CRT termination steps without ending the process. ExitCallback calls it only
    /// while cexitPending is set, and clears that flag right after.
    /// </summary>
    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _cexit();

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void terminate();

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    /// <summary>
    /// With CallingConvention.ThisCall, p0 is passed as the native this pointer. It must point at a
    /// live object of the declared type; the same holds for every ThisCall entry below.
    /// </summary>
    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U2)]
    public static extern unsafe char bpc(ATL.AtlStringView* p0, int p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bpd(ATL.NativeBuffer* p0, int p1, int p2);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bpe(ATL.NativeBuffer* p0, [MarshalAs(UnmanagedType.U2)] char p1, int p2);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bpf(ATL.NativeBuffer* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpg(ATL.NativeBuffer* p0, ATL.NativeBuffer* p1, int p2);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "LoadStringW", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int LoadStringW(HINSTANCE__* p0, uint p1, char* p2, int p3);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bpi(ATL.AtlStringView* p0, int p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe char* bpj(ATL.AtlStringView* p0, int p1);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "_wtol", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int _wtol(char* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe char* bpk(ATL.AtlStringView* p0);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "wcstod", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe double wcstod(char* p0, char** p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bpl(ATL.AtlStringView* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpm(ATL.NativeBuffer* p0, ATL.NativeBuffer* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpn(ATL.NativeBuffer* p0, ATL.NativeBuffer* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpn(ATL.NativeBuffer* p0, char* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bpo(ATL.NativeBuffer* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpm(ATL.NativeBuffer* p0, char* p1);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "GetModuleFileNameW", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe uint GetModuleFileNameW(HINSTANCE__* p0, char* p1, uint p2);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpn(ATL.NativeBuffer* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpp(ATL.NativeBuffer* p0, ATL.AtlStringView* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bpq(ATL.NativeBuffer* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpr(ATL.NativeBuffer* p0, ATL.NativeBuffer* p1, int p2, int p3);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bps(ATL.NativeBuffer* p0, ATL.NativeBuffer* p1, int p2);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bpt(ATL.AtlStringView* p0, char* p1, int p2, char* p3, int p4);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpm(ATL.NativeBuffer* p0, ATL.IAtlStringMgr* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.IAtlStringMgr* bpu(ATL.NativeBuffer* p0);

    /// <summary>
    /// StrEquals and StrNotEquals test this result only against zero. The sign of a nonzero result
    /// does not affect them.
    /// </summary>
    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int StrCompare(ATL.NativeBuffer* p0, char* p1);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bpw(char* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpn(ATL.NativeBuffer* p0, sbyte* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpm(ATL.NativeBuffer* p0, sbyte* p1);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "_wtoi", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int _wtoi(char* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpm(ATL.NativeBuffer* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bpx(ATL.AtlStringView* p0);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bpy(void* p0);

    /// <summary>
    /// This is the one-argument native delete. The tag, vector and node helpers call it to free
    /// blocks they hold, and it is a separate method from the two-argument overload defined in
    /// managed code further down.
    /// </summary>
    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "delete", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void delete(void* p0);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "_vswprintf", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int _vswprintf(char* p0, char* p1, sbyte* p2);

    /// <summary>
    /// InitParserResult takes its four blocks from here. The argument is a size in bytes, not an
    /// element count.
    /// </summary>
    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* AllocMemory(uint p0);

    /// <summary>
    /// The @ prefix is needed because new is a C# keyword, and EntryPoint maps the name to the
    /// native "new". The tag initializers ask it for 8 bytes and check the pointer for null before
    /// writing.
    /// </summary>
    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, EntryPoint = "new", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* @new(uint p0);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "wcsncpy", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe char* wcsncpy(char* p0, char* p1, uint p2);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "_wcsdup", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe char* _wcsdup(char* p0);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, EntryPoint = "wcsncmp", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int wcsncmp(char* p0, char* p1, uint p2);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpn(ATL.NativeBuffer* p0, byte* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.StdString* bqa(std.StdString* p0, std.StdString* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void DisposeStdString(std.StdString* p0);

    /// <summary>
    /// GetLogicErrorText calls this on the string member found at offset 12 of a logic_error.
    /// </summary>
    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe sbyte* GetStdStringData(std.StdString* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.StdString* bqa(std.StdString* p0, sbyte* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe sbyte* GetStdExceptionWhat(std.exception* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.exception* bqe(std.exception* p0, std.exception* p1);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _invalid_parameter_noinfo();

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int __CxxQueryExceptionSize();

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "send", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int send(uint p0, sbyte* p1, int p2, int p3);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "lstrlenW", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int lstrlenW(char* p0);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "sendto", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int sendto(uint p0, sbyte* p1, int p2, int p3, sockaddr* p4, int p5);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "recv", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int recv(uint p0, sbyte* p1, int p2, int p3);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "recvfrom", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int recvfrom(uint p0, sbyte* p1, int p2, int p3, sockaddr* p4, int* p5);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "select", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int select(int p0, fd_set* p1, fd_set* p2, fd_set* p3, timeval* p4);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.StdCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int __WSAFDIsSet(uint p0, fd_set* p1);

    /// <summary>
    /// CloseSocketComm calls this only after a 5000 ms wait on the thread has timed out, and passes
    /// exit code 1.
    /// </summary>
    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "TerminateThread", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int TerminateThread(void* p0, uint p1);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "ResumeThread", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe uint ResumeThread(void* p0);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "WSAGetLastError", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int WSAGetLastError();

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "connect", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int connect(uint p0, sockaddr* p1, int p2);

    /// <summary>
    /// CloseSocketComm closes both its thread handle and its event handle through this, then zeroes
    /// each field so a later call skips the close.
    /// </summary>
    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "CloseHandle", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int CloseHandle(void* p0);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "bind", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bind(uint p0, sockaddr* p1, int p2);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "socket", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern uint socket(int p0, int p1, int p2);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "getpeername", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int getpeername(uint p0, sockaddr* p1, int* p2);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "getsockname", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int getsockname(uint p0, sockaddr* p1, int* p2);

    /// <summary>
    /// CloseSocketComm calls this right after shutdown and then stores -1 in its socket field.
    /// </summary>
    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "closesocket", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int closesocket(uint p0);

    /// <summary>
    /// CloseSocketComm passes 2, SD_BOTH, which stops both sending and receiving before the socket
    /// is closed.
    /// </summary>
    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "shutdown", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int shutdown(uint p0, int p1);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "accept", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe uint accept(uint p0, sockaddr* p1, int* p2);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "MultiByteToWideChar", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "SetLastError", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void SetLastError(uint p0);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "gethostname", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int gethostname(sbyte* p0, int p1);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "ntohl", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern uint ntohl(uint p0);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "gethostbyname", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe hostent* gethostbyname(sbyte* p0);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "inet_addr", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe uint inet_addr(sbyte* p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "WideCharToMultiByte", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "ntohs", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern ushort ntohs(ushort p0);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "getservbyname", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe servent* getservbyname(sbyte* p0, sbyte* p1);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int iswdigit(ushort p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "ReleaseMutex", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int ReleaseMutex(void* p0);

    /// <summary>
    /// CloseSocketComm compares the result with 258, WAIT_TIMEOUT, to choose between terminating
    /// the thread and only closing its handle.
    /// </summary>
    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "WaitForSingleObject", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe uint WaitForSingleObject(void* p0, uint p1);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "htons", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern ushort htons(ushort p0);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "htonl", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern uint htonl(uint p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.exception* bqe(std.exception* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bqf(std.exception* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe std.exception* bqe(std.exception* p0, sbyte** p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpm(ATL.NativeBuffer* p0, byte* p1);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int _localtime64_s(tm* p0, long* p1);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe long _time64(long* p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int CreateDirectoryW(char* p0, _SECURITY_ATTRIBUTES* p1);

    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int _waccess(char* p0, int p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bqg(CStdioFile* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe CStdioFile* bqh(CStdioFile* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bpe(ATL.NativeBuffer* p0, char* p1, int p2);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bqi(CObArray* p0, CArchive* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe CRuntimeClass* bqj(CObArray* p0);

    [DllImport("mfc80.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void AfxThrowInvalidArgException();

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bqk(CObArray* p0, int p1, int p2);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bql(CStringArray* p0, int p1, int p2);

    /// <summary>
    /// CObArrayDispose forwards to this after reinterpreting its ObjectArray pointer as a CObArray
    /// pointer.
    /// </summary>
    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void DisposeCObArray(CObArray* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe CObArray* bqn(CObArray* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpp(ATL.NativeBuffer* p0, char* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bqo(CStdioFile* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bqp(CStdioFile* p0, char* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe CStdioFile* bqh(CStdioFile* p0, char* p1, uint p2);

    [DllImport("mfc80.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int AfxMessageBox(char* p0, uint p1, uint p2);

    [DllImport("mfc80.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void AfxTermExtensionModule(AFX_EXTENSION_MODULE* p0, int p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe CDynLinkLibrary* bqq(CDynLinkLibrary* p0, AFX_EXTENSION_MODULE* p1, int p2);

    [DllImport("mfc80.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int AfxInitExtensionModule(AFX_EXTENSION_MODULE* p0, HINSTANCE__* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bqr(ATL.NativeBuffer* p0, [MarshalAs(UnmanagedType.U2)] char p1, [MarshalAs(UnmanagedType.U2)] char p2);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bqr(ATL.NativeBuffer* p0, char* p1, char* p2);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bqs(ATL.NativeBuffer* p0, ATL.NativeBuffer* p1, char* p2, int* p3);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bqt(ATL.NativeBuffer* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bqu(ATL.NativeBuffer* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe ATL.NativeBuffer* bpm(ATL.NativeBuffer* p0, sbyte* p1, ATL.IAtlStringMgr* p2);

    /// <summary>
    /// The managed wcsstr method forwards here with its arguments unchanged.
    /// </summary>
    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe char* StrStrW(char* p0, char* p1);

    [DllImport("winmm.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int sndPlaySoundW(char* p0, uint p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bqv(CStringArray* p0, int p1, ATL.NativeBuffer* p2);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int GetSystemMetrics(int p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int GetVersionExW(_OSVERSIONINFOW* p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void GetSystemInfo(_SYSTEM_INFO* p0);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int WSAStartup(ushort p0, WSAData* p1);

    [DllImport("ws2_32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern int WSACleanup();

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* LockResource(void* p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "FindResourceW", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe HRSRC__* FindResourceW(HINSTANCE__* p0, char* p1, char* p2);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int bqw(CStdioFile* p0, ATL.NativeBuffer* p1);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bqx(CStringArray* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe CStringArray* bqy(CStringArray* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void bqz(CEvent* p0);

    [DllImport("???.dll", PreserveSig = true, CallingConvention = CallingConvention.ThisCall, ExactSpelling = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe CEvent* bra(CEvent* p0, int p1, int p2, char* p3, _SECURITY_ATTRIBUTES* p4);

    /// <summary>
    /// MessageBox forwards here unchanged. The result is the identifier of the button pressed, or 0
    /// if the box could not be shown.
    /// </summary>
    [DllImport("user32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "MessageBoxW", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int MessageBoxW(HWND__* p0, char* p1, char* p2, uint p3);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

    /// <summary>
    /// ResetCEvent reads the handle from offset 4 of a CEvent and passes it here; SetCEvent does
    /// the same with SetEvent below. A nonzero result means success.
    /// </summary>
    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int ResetEvent(void* p0);

    [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int SetEvent(void* p0);

    /// <summary>
    /// MoveDoublesForward and MoveDoublesBackward pass the same byte count as both the destination
    /// size and the copy length, so the size check always passes. memmove_s also allows source and
    /// destination to overlap.
    /// </summary>
    [DllImport("msvcr80.dll", CallingConvention = CallingConvention.Cdecl, ExactSpelling = true, PreserveSig = true, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe int memmove_s(void* p0, uint p1, void* p2, uint p3);

    /// <summary>
    /// Returns true in three cases: __native_dllmain_reason still holds uint.MaxValue,
    /// __native_vcclrit_reason holds anything other than uint.MaxValue, or the dllmain reason is
    /// neither 0 nor 1. For example, a dllmain reason of 2 with vcclrit still at uint.MaxValue
    /// gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldSkipDllMain()
    {
        return __native_dllmain_reason == uint.MaxValue || __native_vcclrit_reason != uint.MaxValue || (__native_dllmain_reason != 1 && __native_dllmain_reason != 0);
    }

    /// <summary>
    /// Ignores cookie and returns 0 on its only path. The only other action is GC.KeepAlive on a
    /// boxed integer.
    /// </summary>
    internal unsafe static int KeepAliveCallback(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True in two cases. The first: the module has a per-process part but processStarted is false.
    /// The second: native code was started from managed code, nativeStarted is false, and
    /// __native_startup_state is back at __uninitialized, as ExitCallback leaves it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsCppRuntimeShutdown()
    {
        return HasPerProcessPart() && !processStarted || IsNativeStartedFromManaged() && !nativeStarted && __native_startup_state == __enative_startup_state.__uninitialized;
    }

    /// <summary>
    /// Once exitRegistered is 0, OnAppDomainUnload skips all of its work, because that flag is the
    /// first thing it checks.
    /// </summary>
    internal static void ResetExitRegistered()
    {
        exitRegistered = 0;
    }

    /// <summary>
    /// With exitSignaled back at 0, the Interlocked.Exchange in OnAppDomainUnload returns 0 again,
    /// so the next unload can run the exit callbacks once more.
    /// </summary>
    internal static void ResetExitSignaled()
    {
        exitSignaled = 0;
    }

    /// <summary>
    /// Puts appDomainReady back to false; nothing else is touched.
    /// </summary>
    internal static void ResetAppDomainReady()
    {
        appDomainReady = false;
    }

    /// <summary>
    /// Each of these Reset methods writes Progress.State.Idle to exactly one field and leaves the
    /// other state fields as they are.
    /// </summary>
    internal static void ResetThreadState()
    {
        threadState = CrtImplementationDetails.Progress.State.Idle;
    }

    internal static void ResetUnloadState()
    {
        unloadState = CrtImplementationDetails.Progress.State.Idle;
    }

    internal static void ResetShutdownState()
    {
        shutdownState = CrtImplementationDetails.Progress.State.Idle;
    }

    internal static void ResetStartupState()
    {
        startupState = CrtImplementationDetails.Progress.State.Idle;
    }

    /// <summary>
    /// Records the failure message for setting up the default app domain in the cookie, then calls
    /// InitializeDefaultAppDomain.
    /// </summary>
    internal unsafe static void FailInitAppDomain(CrtImplementationDetails.LanguageSupport* support)
    {
        // SetGCHandleTarget converts the stored int back to a GCHandle, so AllocCookie must have
        // run on support first. The message is stored before InitializeDefaultAppDomain, so a
        // caller that reads GetGCHandleTarget after a failure sees this text.
        SetGCHandleTarget((NativeHandle*)support, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        InitializeDefaultAppDomain();
    }

    /// <summary>
    /// Records the message reported if registration fails, then hands OnAppDomainUnload to
    /// CrtImplementationDetails.UnloadHandlerList.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void RegisterUnloadEvents(CrtImplementationDetails.LanguageSupport* support)
    {
        // The message is stored before the handler is added, so a failure inside
        // UnloadHandlerList.Add is reported with this text.
        SetGCHandleTarget((NativeHandle*)support, "The C++ module failed to load during registration for the unload events.\n");
        // OnAppDomainUnload is the handler that later runs the exit callbacks, gated by
        // exitRegistered and exitSignaled.
        CrtImplementationDetails.UnloadHandlerList.Add(OnAppDomainUnload);
    }

    /// <summary>
    /// ReleaseAppDomainRef uses this wrapper on every release, while OnAppDomainUnload calls
    /// _app_exit_callback directly.
    /// </summary>
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the exit callbacks first, then clears processStarted. While cexitPending is set, _cexit
    /// runs and the native startup state returns to uninitialized. cexitPending is then cleared, so
    /// a second call does not run _cexit again. nativeStarted is cleared last.
    /// </summary>
    internal unsafe static int ExitCallback(void* cookie)
    {
        // _exit_callback runs before any flag is cleared, so the callbacks still see
        // processStarted and nativeStarted set.
        _exit_callback();
        processStarted = false;
        if (cexitPending)
        {
            // _cexit cleans up the CRT without ending the process. Setting the startup state to
            // __uninitialized afterwards is what IsCppRuntimeShutdown checks for.
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            cexitPending = false;
        }
        nativeStarted = false;
        // The cookie argument is never read, and 0 is returned on every path.
        return 0;
    }

    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void OnAppDomainUnload(object source, EventArgs arguments)
    {
        // Interlocked.Exchange returns the old value, so exactly one caller sees 0 and runs the
        // block; later unload notifications and concurrent callers fall through. When
        // exitRegistered is 0, exitSignaled is not changed at all.
        if (exitRegistered != 0 && Interlocked.Exchange(ref exitSignaled, 1) == 0)
        {
            // appDomainRefCount is decremented before the callbacks run, and RunExitCallback runs
            // only on the call that brings it to zero.
            bool lastReference = Interlocked.Decrement(ref appDomainRefCount) == 0;
            // This runs on the first signal whether or not other references remain. Example: with
            // appDomainRefCount at 2, the decrement gives 1, so the app-domain callbacks run but
            // RunExitCallback does not.
            _app_exit_callback();
            if (lastReference)
            {
                RunExitCallback();
            }
        }
    }

    /// <summary>
    /// Gives back one increment of appDomainRefCount taken in InitializeCppModule. An exception
    /// from the callbacks is passed to CrtImplementationDetails.ModuleLoadExceptionHandlerException
    /// together with innerException, the one that led to the release, and is not rethrown here.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void ReleaseAppDomainRef(CrtImplementationDetails.LanguageSupport* support, Exception innerException)
    {
        try
        {
            // Example: a count of 1 drops to 0, so lastReference is true and both
            // RunAppExitCallback and RunExitCallback run. A count of 3 drops to 2, and only the
            // app-domain callbacks run.
            bool lastReference = Interlocked.Decrement(ref appDomainRefCount) == 0;
            RunAppExitCallback();
            if (lastReference)
            {
                RunExitCallback();
            }
        }
        catch (Exception ex)
        {
            // innerException is the load failure that led here, and ex is the failure raised while
            // unwinding it. Both reach the handler, so neither is lost.
            CrtImplementationDetails.ModuleLoadExceptionHandlerException.Throw(innerException, ex);
        }
    }

    /// <summary>
    /// Each stage stores its failure message in the cookie's GC handle before it runs, so the catch
    /// block reports the message of the stage that failed.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal unsafe static void InitializeCppModule(CrtImplementationDetails.LanguageSupport* support)
    {
        bool referenceTaken = false;
        // PrepareConstrainedRegions marks the try that follows as a constrained execution region,
        // so the runtime prepares its catch and finally code ahead of time and they do not fail
        // for lack of JIT or stack.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // This generic message covers any failure before RunLoadStages stores a message for a
            // stage of its own.
            SetGCHandleTarget((NativeHandle*)support, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The increment sits in the finally block of a constrained region, which a thread abort
            // cannot interrupt. appDomainRefCount and referenceTaken therefore always change
            // together.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref appDomainRefCount);
                referenceTaken = true;
            }
            // RunLoadStages receives the same cookie, so each stage can replace the message held
            // by the GC handle before it does its work.
            RunLoadStages(support);
        }
        catch (Exception ex)
        {
            // The reference is given back only if it was taken, so appDomainRefCount never drops
            // below the number of references still held.
            if (referenceTaken)
            {
                ReleaseAppDomainRef(support, ex);
            }
            // ReleaseAppDomainRef does not write the cookie's handle itself, so the message read
            // here is still the one left by the last stage that ran.
            CrtImplementationDetails.ModuleLoadException.Throw(GetGCHandleTarget((NativeHandle*)support), ex);
        }
    }

    /// <summary>
    /// support is used as a slot that holds a GC handle as a 32-bit int. This must run before any
    /// SetGCHandleTarget or GetGCHandleTarget on the same cookie, and FreeCookie releases the
    /// handle.
    /// </summary>
    internal unsafe static CrtImplementationDetails.LanguageSupport* AllocCookie(CrtImplementationDetails.LanguageSupport* support)
    {
        AllocGCHandle((NativeHandle*)support);
        return support;
    }

    internal unsafe static void FreeCookie(CrtImplementationDetails.LanguageSupport* support)
    {
        // After this the slot reads 0, and the cookie must not be passed to the message helpers
        // until AllocCookie runs again.
        FreeGCHandle((NativeHandle*)support);
    }

    [DebuggerStepThrough]
    internal unsafe static NativeHandle* AllocGCHandle(NativeHandle* bagHandle)
    {
        // The handle starts with a null target. The slot holds only 4 bytes, so the IntPtr is
        // narrowed with ToInt32, which throws OverflowException if the handle value does not fit
        // in an int.
        IntPtr handle = GCHandle.ToIntPtr(GCHandle.Alloc(null));
        *(int*)bagHandle = handle.ToInt32();
        return bagHandle;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeGCHandle(NativeHandle* bagHandle)
    {
        // The GCHandle is rebuilt from the stored int. On a second call the slot already holds 0,
        // and converting IntPtr.Zero to a GCHandle throws InvalidOperationException instead of
        // freeing anything.
        IntPtr pointer = new IntPtr(*(int*)bagHandle);
        GCHandle gcHandle = (GCHandle)pointer;
        gcHandle.Free();
        *(int*)bagHandle = 0;
    }

    [DebuggerStepThrough]
    internal unsafe static NativeHandle* SetGCHandleTarget(NativeHandle* bagHandle, string message)
    {
        IntPtr pointer = new IntPtr(*(int*)bagHandle);
        GCHandle gcHandle = (GCHandle)pointer;
        // Replacing the target drops the handle's reference to the previous message. The same
        // pointer is returned so calls can be chained.
        gcHandle.Target = message;
        return bagHandle;
    }

    internal unsafe static string GetGCHandleTarget(NativeHandle* bagHandle)
    {
        IntPtr pointer = new IntPtr(*(int*)bagHandle);
        GCHandle gcHandle = (GCHandle)pointer;
        // The target is cast to string. A null target gives null, and in this class only strings
        // are ever stored through SetGCHandleTarget.
        return (string)gcHandle.Target;
    }

    internal unsafe static void RegisterAtexitCallback()
    {
        // Passes the address of FreeLock to _atexit_m_appdomain, so the lock is freed by the
        // app-domain exit list and not by the process exit list.
        _atexit_m_appdomain(&FreeLock);
    }

    /// <summary>
    /// Calls InitializeLock only when IsLockInitialized reports false, then asks IsLockInitialized
    /// again, so the result reflects the state after that attempt.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureAtexitInitialized()
    {
        if (!IsLockInitialized())
        {
            InitializeLock();
        }
        return IsLockInitialized();
    }

    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        // Comparing with expected = true gives the same result as using EnsureAtexitInitialized
        // directly; result stays 0 when the lock could not be set up.
        bool expected = true;
        int result = 0;
        bool ready = EnsureAtexitInitialized() == expected;
        if (ready)
        {
            // The 128 bytes give room for 32 four-byte entries, which matches __exit_list_size_m =
            // 32. Setting the end pointer equal to the start marks the list as empty.
            // Marshal.AllocHGlobal throws OutOfMemoryException instead of returning null.
            IntPtr block = Marshal.AllocHGlobal(128);
            __onexitbegin_m = (delegate*<void>*)block.ToPointer();
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32u;
            result = 1;
        }
        return result;
    }

    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        bool expected = true;
        // Same 128-byte, 32-entry setup as _initatexit_m, applied to the app-domain list.
        bool ready = EnsureAtexitInitialized() == expected;
        if (ready)
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)block.ToPointer();
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        // Unlike _initatexit_m, this returns 1 even when the lock is not ready. In that case the
        // app-domain list pointers and size keep whatever values they had.
        return 1;
    }

    [DebuggerStepThrough]
    internal unsafe static ValueType GetHandleValue(CrtImplementationDetails.HandleHolder* holder)
    {
        // The first 32-bit word of the holder is the handle value. Zero gives null, and any other
        // value is rebuilt with GCHandle.FromIntPtr and returned boxed as a ValueType. Example: a
        // stored 0x00051A30 gives a boxed GCHandle built from that address.
        uint value = *(uint*)holder;
        ValueType result;
        if (value != 0)
        {
            IntPtr pointer = new IntPtr(value);
            result = GCHandle.FromIntPtr(pointer);
        }
        else
        {
            result = null;
        }
        return result;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        // typeof(ThisModule).Module names the module that contains this code, so tokens resolved
        // against it refer to this module's metadata.
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = GetThisModuleHandle();
        // The pointer argument carries a metadata token, not an address, so it is narrowed to int
        // and resolved in this module. GetFunctionPointer then gives the callable entry point,
        // which is returned as a function pointer.
        RuntimeMethodHandle methodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StrEquals(ATL.NativeBuffer* str1, char* psz2)
    {
        // True only when StrCompare returns exactly 0, which means str1 holds the same text as
        // psz2 under StrCompare's rules.
        return StrCompare(str1, psz2) == 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool StrNotEquals(ATL.NativeBuffer* str1, char* psz2)
    {
        // This is the exact negation of StrEquals for the same arguments.
        return StrCompare(str1, psz2) != 0;
    }

    /// <summary>
    /// Raises _X to an integer power by binary exponentiation: each set bit of |_Y| multiplies the
    /// running product by the current power of _X, and _X is squared between bits. A negative _Y
    /// takes the reciprocal at the end.
    /// </summary>
    internal static double PowDouble(double _X, int _Y)
    {
        uint exponent;
        if (_Y >= 0)
        {
            exponent = (uint)_Y;
        }
        else
        {
            // For _Y = int.MinValue, -_Y wraps back to int.MinValue in unchecked arithmetic, but
            // the cast to uint gives 2147483648, which is still the correct magnitude.
            exponent = (uint)(-_Y);
        }

        // Trace for _X = 2 and _Y = -5, so exponent = 5 (binary 101). The low bit 1 makes product
        // 2, exponent becomes 2, and _X becomes 4. The low bit 0 leaves product alone, exponent
        // becomes 1, and _X becomes 16. The low bit 1 makes product 32 and exponent becomes 0,
        // ending the loop. The result is 1 / 32 = 0.03125.
        double product = 1.0;
        while (true)
        {
            if ((exponent & 1) != 0)
            {
                product *= _X;
            }
            exponent >>= 1;
            // The loop breaks before squaring, so _X is not squared once more after the last bit.
            // For _Y = 0, exponent is 0, the loop runs once without multiplying, and the result is
            // 1.0.
            if (exponent == 0)
            {
                break;
            }
            _X *= _X;
        }
        double result;
        if (_Y < 0)
        {
            result = 1.0 / product;
        }
        else
        {
            result = product;
        }
        return result;
    }

    /// <summary>
    /// Each Name and Code getter below ignores _this and returns a constant. The Name getter
    /// returns its own enum member, and the Code getter returns one digit character. IppError is
    /// the exception: it reports the name Error0000 but the code '4'.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetIppErrorName(UCC_Class.IppError* _this)
    {
        return UCC_Class.errorNameType.Error0000;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetIppErrorCode(UCC_Class.IppError* _this)
    {
        return '4';
    }

    /// <summary>
    /// Error0000 is the only type whose code is '0'. Any change to these codes must be made in each
    /// getter separately, because no shared table backs them.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetError0000Name(UCC_Class.Error0000* _this)
    {
        return UCC_Class.errorNameType.Error0000;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0000Code(UCC_Class.Error0000* _this)
    {
        return '0';
    }

    /// <summary>
    /// Error0001 through Error0006 all return '2', so the code alone cannot tell them apart;
    /// callers that need the exact error must use the Name getter.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetError0001Name(UCC_Class.Error0001* _this)
    {
        return UCC_Class.errorNameType.Error0001;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0001Code(UCC_Class.Error0001* _this)
    {
        return '2';
    }

    internal unsafe static UCC_Class.errorNameType GetError0002Name(UCC_Class.Error0002* _this)
    {
        return UCC_Class.errorNameType.Error0002;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0002Code(UCC_Class.Error0002* _this)
    {
        return '2';
    }

    internal unsafe static UCC_Class.errorNameType GetError0003Name(UCC_Class.Error0003* _this)
    {
        return UCC_Class.errorNameType.Error0003;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0003Code(UCC_Class.Error0003* _this)
    {
        return '2';
    }

    internal unsafe static UCC_Class.errorNameType GetError0004Name(UCC_Class.Error0004* _this)
    {
        return UCC_Class.errorNameType.Error0004;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0004Code(UCC_Class.Error0004* _this)
    {
        return '2';
    }

    internal unsafe static UCC_Class.errorNameType GetError0005Name(UCC_Class.Error0005* _this)
    {
        return UCC_Class.errorNameType.Error0005;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0005Code(UCC_Class.Error0005* _this)
    {
        return '2';
    }

    internal unsafe static UCC_Class.errorNameType GetError0006Name(UCC_Class.Error0006* _this)
    {
        return UCC_Class.errorNameType.Error0006;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0006Code(UCC_Class.Error0006* _this)
    {
        return '2';
    }

    /// <summary>
    /// Error0007 and Error0008 return '3', unlike the '2' of the entries before them.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetError0007Name(UCC_Class.Error0007* _this)
    {
        return UCC_Class.errorNameType.Error0007;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0007Code(UCC_Class.Error0007* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError0008Name(UCC_Class.Error0008* _this)
    {
        return UCC_Class.errorNameType.Error0008;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0008Code(UCC_Class.Error0008* _this)
    {
        return '3';
    }

    /// <summary>
    /// Error0500, Error0501 and Error0502 return '3'.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetError0500Name(UCC_Class.Error0500* _this)
    {
        return UCC_Class.errorNameType.Error0500;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0500Code(UCC_Class.Error0500* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError0501Name(UCC_Class.Error0501* _this)
    {
        return UCC_Class.errorNameType.Error0501;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0501Code(UCC_Class.Error0501* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError0502Name(UCC_Class.Error0502* _this)
    {
        return UCC_Class.errorNameType.Error0502;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0502Code(UCC_Class.Error0502* _this)
    {
        return '3';
    }

    /// <summary>
    /// '9' appears only for Error0503, Error1002, Error1004 and Error2503.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetError0503Name(UCC_Class.Error0503* _this)
    {
        return UCC_Class.errorNameType.Error0503;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0503Code(UCC_Class.Error0503* _this)
    {
        return '9';
    }

    /// <summary>
    /// '1' appears only here and for Error0512.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetError0504Name(UCC_Class.Error0504* _this)
    {
        return UCC_Class.errorNameType.Error0504;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0504Code(UCC_Class.Error0504* _this)
    {
        return '1';
    }

    /// <summary>
    /// Error0505 through Error0511 all return '3'.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetError0505Name(UCC_Class.Error0505* _this)
    {
        return UCC_Class.errorNameType.Error0505;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0505Code(UCC_Class.Error0505* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError0506Name(UCC_Class.Error0506* _this)
    {
        return UCC_Class.errorNameType.Error0506;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0506Code(UCC_Class.Error0506* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError0507Name(UCC_Class.Error0507* _this)
    {
        return UCC_Class.errorNameType.Error0507;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0507Code(UCC_Class.Error0507* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError0508Name(UCC_Class.Error0508* _this)
    {
        return UCC_Class.errorNameType.Error0508;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0508Code(UCC_Class.Error0508* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError0509Name(UCC_Class.Error0509* _this)
    {
        return UCC_Class.errorNameType.Error0509;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0509Code(UCC_Class.Error0509* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError0510Name(UCC_Class.Error0510* _this)
    {
        return UCC_Class.errorNameType.Error0510;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0510Code(UCC_Class.Error0510* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError0511Name(UCC_Class.Error0511* _this)
    {
        return UCC_Class.errorNameType.Error0511;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0511Code(UCC_Class.Error0511* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError0512Name(UCC_Class.Error0512* _this)
    {
        return UCC_Class.errorNameType.Error0512;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0512Code(UCC_Class.Error0512* _this)
    {
        return '1';
    }

    /// <summary>
    /// Error0513, Error0514 and Error0515 return '2', ending the 05xx range.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetError0513Name(UCC_Class.Error0513* _this)
    {
        return UCC_Class.errorNameType.Error0513;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0513Code(UCC_Class.Error0513* _this)
    {
        return '2';
    }

    internal unsafe static UCC_Class.errorNameType GetError0514Name(UCC_Class.Error0514* _this)
    {
        return UCC_Class.errorNameType.Error0514;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0514Code(UCC_Class.Error0514* _this)
    {
        return '2';
    }

    internal unsafe static UCC_Class.errorNameType GetError0515Name(UCC_Class.Error0515* _this)
    {
        return UCC_Class.errorNameType.Error0515;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError0515Code(UCC_Class.Error0515* _this)
    {
        return '2';
    }

    /// <summary>
    /// The 1000 to 1010 range mixes '2', '3' and '9', so its codes cannot be derived from the error
    /// number.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetError1000Name(UCC_Class.Error1000* _this)
    {
        return UCC_Class.errorNameType.Error1000;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1000Code(UCC_Class.Error1000* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError1001Name(UCC_Class.Error1001* _this)
    {
        return UCC_Class.errorNameType.Error1001;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1001Code(UCC_Class.Error1001* _this)
    {
        return '2';
    }

    internal unsafe static UCC_Class.errorNameType GetError1002Name(UCC_Class.Error1002* _this)
    {
        return UCC_Class.errorNameType.Error1002;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1002Code(UCC_Class.Error1002* _this)
    {
        return '9';
    }

    internal unsafe static UCC_Class.errorNameType GetError1003Name(UCC_Class.Error1003* _this)
    {
        return UCC_Class.errorNameType.Error1003;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1003Code(UCC_Class.Error1003* _this)
    {
        return '2';
    }

    internal unsafe static UCC_Class.errorNameType GetError1004Name(UCC_Class.Error1004* _this)
    {
        return UCC_Class.errorNameType.Error1004;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1004Code(UCC_Class.Error1004* _this)
    {
        return '9';
    }

    internal unsafe static UCC_Class.errorNameType GetError1005Name(UCC_Class.Error1005* _this)
    {
        return UCC_Class.errorNameType.Error1005;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1005Code(UCC_Class.Error1005* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError1006Name(UCC_Class.Error1006* _this)
    {
        return UCC_Class.errorNameType.Error1006;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1006Code(UCC_Class.Error1006* _this)
    {
        return '2';
    }

    internal unsafe static UCC_Class.errorNameType GetError1007Name(UCC_Class.Error1007* _this)
    {
        return UCC_Class.errorNameType.Error1007;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1007Code(UCC_Class.Error1007* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError1008Name(UCC_Class.Error1008* _this)
    {
        return UCC_Class.errorNameType.Error1008;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1008Code(UCC_Class.Error1008* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError1009Name(UCC_Class.Error1009* _this)
    {
        return UCC_Class.errorNameType.Error1009;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1009Code(UCC_Class.Error1009* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError1010Name(UCC_Class.Error1010* _this)
    {
        return UCC_Class.errorNameType.Error1010;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1010Code(UCC_Class.Error1010* _this)
    {
        return '2';
    }

    /// <summary>
    /// Error1500 through Error1503 all return '3'.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetError1500Name(UCC_Class.Error1500* _this)
    {
        return UCC_Class.errorNameType.Error1500;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1500Code(UCC_Class.Error1500* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError1501Name(UCC_Class.Error1501* _this)
    {
        return UCC_Class.errorNameType.Error1501;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1501Code(UCC_Class.Error1501* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError1502Name(UCC_Class.Error1502* _this)
    {
        return UCC_Class.errorNameType.Error1502;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1502Code(UCC_Class.Error1502* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError1503Name(UCC_Class.Error1503* _this)
    {
        return UCC_Class.errorNameType.Error1503;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError1503Code(UCC_Class.Error1503* _this)
    {
        return '3';
    }

    /// <summary>
    /// Error2000 and Error2002 return '3', while Error2001 returns '2'.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetError2000Name(UCC_Class.Error2000* _this)
    {
        return UCC_Class.errorNameType.Error2000;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError2000Code(UCC_Class.Error2000* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError2001Name(UCC_Class.Error2001* _this)
    {
        return UCC_Class.errorNameType.Error2001;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError2001Code(UCC_Class.Error2001* _this)
    {
        return '2';
    }

    internal unsafe static UCC_Class.errorNameType GetError2002Name(UCC_Class.Error2002* _this)
    {
        return UCC_Class.errorNameType.Error2002;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError2002Code(UCC_Class.Error2002* _this)
    {
        return '3';
    }

    /// <summary>
    /// In the 2500 range, 2500 to 2502 and 2504 return '3', 2503 returns '9', and 2505 and 2506
    /// return '2'.
    /// </summary>
    internal unsafe static UCC_Class.errorNameType GetError2500Name(UCC_Class.Error2500* _this)
    {
        return UCC_Class.errorNameType.Error2500;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError2500Code(UCC_Class.Error2500* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError2501Name(UCC_Class.Error2501* _this)
    {
        return UCC_Class.errorNameType.Error2501;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError2501Code(UCC_Class.Error2501* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError2502Name(UCC_Class.Error2502* _this)
    {
        return UCC_Class.errorNameType.Error2502;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError2502Code(UCC_Class.Error2502* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError2503Name(UCC_Class.Error2503* _this)
    {
        return UCC_Class.errorNameType.Error2503;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError2503Code(UCC_Class.Error2503* _this)
    {
        return '9';
    }

    internal unsafe static UCC_Class.errorNameType GetError2504Name(UCC_Class.Error2504* _this)
    {
        return UCC_Class.errorNameType.Error2504;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError2504Code(UCC_Class.Error2504* _this)
    {
        return '3';
    }

    internal unsafe static UCC_Class.errorNameType GetError2505Name(UCC_Class.Error2505* _this)
    {
        return UCC_Class.errorNameType.Error2505;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError2505Code(UCC_Class.Error2505* _this)
    {
        return '2';
    }

    internal unsafe static UCC_Class.errorNameType GetError2506Name(UCC_Class.Error2506* _this)
    {
        return UCC_Class.errorNameType.Error2506;
    }

    [return: MarshalAs(UnmanagedType.U2)]
    internal unsafe static char GetError2506Code(UCC_Class.Error2506* _this)
    {
        return '2';
    }

    /// <summary>
    /// Builds a response with two 32-bit fields: the response name at offset 0 and a pointer to a
    /// new 8-byte tag at offset 4, where the tag holds the number at 0 and the type at 4. Example:
    /// number 7 gives a tag {7, inTagType}, and _this gets {inResponseName, tag address}.
    /// FreeResponseTag deletes that tag.
    /// </summary>
    internal unsafe static UCC_Class.Response* InitTagResponse(UCC_Class.Response* _this, uint inTagNumber, tagIdType inTagType, UCC_Class.responseNameType inResponseName)
    {
        UCC_Class.Tag* allocated = (UCC_Class.Tag*)@new(8u);
        // constructed becomes true on both branches before any later write. The finally block
        // therefore deletes the allocation only if something throws between @new and setting the
        // flag.
        bool constructed = false;
        UCC_Class.Tag* pTag;
        try
        {
            if (allocated != null)
            {
                *(int*)allocated = (int)inTagNumber;
                *(int*)((nint)allocated + 4) = (int)inTagType;
                pTag = allocated;
                constructed = true;
            }
            else
            {
                // When @new returns null, the response still gets written, with a null tag
                // pointer. FreeResponseTag skips a null tag.
                pTag = null;
                constructed = true;
            }
            *(int*)((nint)_this + 4) = (int)pTag;
            *(int*)_this = (int)inResponseName;
            return _this;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated);
            }
        }
    }

    internal unsafe static void FreeResponseTag(UCC_Class.Response* _this)
    {
        // Reads the tag pointer from offset 4 and deletes it when it is not null. The field itself
        // is left unchanged, so this must run only once for each initialization.
        UCC_Class.Tag* tag = (UCC_Class.Tag*)(*(int*)((nint)_this + 4));
        if (tag != null)
        {
            delete(tag);
        }
    }

    internal unsafe static UCC_Class.Box* BoxInit(UCC_Class.Box* _this)
    {
        return _this;
    }

    internal unsafe static void BoxDispose(UCC_Class.Box* _this)
    {
    }

    internal unsafe static char* ReadPropertyValue(UCC_Class.OneProperty* _this, char* val, int* outVal)
    {
        return val;
    }

    internal unsafe static void FreeXyzResponseTag(UCC_Class.XYZResponse* _this)
    {
        // Uses the same layout as FreeResponseTag: the tag pointer sits at offset 4 and is deleted
        // only when it is not null.
        UCC_Class.Tag* tag = (UCC_Class.Tag*)(*(int*)((nint)_this + 4));
        if (tag != null)
        {
            delete(tag);
        }
    }

    /// <summary>
    /// Same steps as InitTagResponse, except that the field at offset 0 is fixed at 1 instead of
    /// coming from a parameter.
    /// </summary>
    internal unsafe static UCC_Class.AckResponse* InitAckResponse(UCC_Class.AckResponse* _this, uint inTagNumber, tagIdType inTagType)
    {
        UCC_Class.Tag* allocated = (UCC_Class.Tag*)@new(8u);
        bool constructed = false;
        UCC_Class.Tag* pTag;
        try
        {
            if (allocated != null)
            {
                *(int*)allocated = (int)inTagNumber;
                *(int*)((nint)allocated + 4) = (int)inTagType;
                pTag = allocated;
                constructed = true;
            }
            else
            {
                pTag = null;
                constructed = true;
            }
            *(int*)((nint)_this + 4) = (int)pTag;
            *(int*)_this = 1;
            return _this;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated);
            }
        }
    }

    /// <summary>
    /// Same steps as InitTagResponse, except that the field at offset 0 is fixed at 2.
    /// </summary>
    internal unsafe static UCC_Class.CompleteResponse* InitCompleteResponse(UCC_Class.CompleteResponse* _this, uint inTagNumber, tagIdType inTagType)
    {
        UCC_Class.Tag* allocated = (UCC_Class.Tag*)@new(8u);
        bool constructed = false;
        UCC_Class.Tag* pTag;
        try
        {
            if (allocated != null)
            {
                *(int*)allocated = (int)inTagNumber;
                *(int*)((nint)allocated + 4) = (int)inTagType;
                pTag = allocated;
                constructed = true;
            }
            else
            {
                pTag = null;
                constructed = true;
            }
            *(int*)((nint)_this + 4) = (int)pTag;
            *(int*)_this = 2;
            return _this;
        }
        finally
        {
            if (!constructed)
            {
                delete(allocated);
            }
        }
    }

    /// <summary>
    /// Compacts the UTF-16 text that starts at offset 24 in place by removing spaces outside double
    /// quotes. A space between two non-delimiter characters stores 27 at offset 4 and stops the
    /// pass. Example: f ( "x y" , 2 ) becomes f("x y",2). Writes never pass reads, because skipped
    /// is never negative.
    /// </summary>
    internal unsafe static void ParseParameterList(UCC_Class.parserRes* _this)
    {
        // position starts at 8 so that the first write, at (8 - 0) * 2 + 8 = 24, lands on the
        // first character read. Each removed space moves later writes back by 2 bytes.
        int position = 8;
        int skipped = 0;
        bool inQuotes = false;
        bool spacePending = false;
        bool afterDelimiter = false;
        // Returns without changes when the 16-bit unit at offset 22 is zero; no error code is
        // written in that case.
        if (*(ushort*)((nint)_this + 22) == 0)
        {
            return;
        }
        ushort* cursor = (ushort*)((nint)_this + 22);
        do
        {
            // Each pass reads the unit just after cursor. The loop ends after the pass that read a
            // zero, so the terminator is processed too and, unless an error stops the pass first,
            // copied to the end of the compacted text.
            char c = (char)cursor[1];
            bool store = true;
            if (inQuotes)
            {
                // Inside quotes every character, spaces included, is kept unchanged until the
                // closing quote.
                if (c == '"')
                {
                    inQuotes = false;
                }
            }
            else if (c == ' ')
            {
                // A space is always dropped. It becomes pending, and so must be followed by a
                // delimiter, only when the previous kept character was not '(', ')' or ','.
                // Example: in "( b" the space is dropped and nothing is pending.
                skipped++;
                if (!afterDelimiter)
                {
                    spacePending = true;
                }
                store = false;
            }
            else if (spacePending)
            {
                // A pending space followed by anything other than '(', ')' or ',' is an error.
                // Example: "a b" stores 27. A trailing space after a word also stores 27, because
                // the terminating zero is checked like any other character.
                if (c != '(' && c != ')' && c != ',')
                {
                    *(int*)((nint)_this + 4) = 27;
                    return;
                }
                spacePending = false;
                afterDelimiter = true;
            }
            else if (c == '(' || c == ')' || c == ',')
            {
                // Delimiters mark the next spaces as harmless, so "a , b" compacts to "a,b" with
                // no error.
                afterDelimiter = true;
            }
            else
            {
                // Any other character ends the delimiter run. An opening quote here also starts a
                // quoted section.
                afterDelimiter = false;
                if (c == '"')
                {
                    inQuotes = true;
                }
            }
            // The write index subtracts the spaces skipped so far. Example: reading "a ,b", the
            // comma at read index 2 is written at index 1.
            if (store)
            {
                *(ushort*)((position - skipped) * 2 + (nint)_this + 8) = (ushort)c;
            }
            position++;
            cursor++;
        }
        while (*cursor != 0);
    }

    internal unsafe static sbyte* GetLogicErrorText(std.logic_error* _this)
    {
        // The message string of a logic_error lives at offset 12. The returned pointer refers to
        // that string's own storage, so it is valid only while the logic_error exists.
        return GetStdStringData((std.StdString*)((nint)_this + 12));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsSockAddrPrefix(SockAddrIn* st1, SockAddrIn* st2)
    {
        sbyte* left = (sbyte*)st1;
        sbyte* right = (sbyte*)st2;
        // Compares only the first 8 bytes of the two structures, one byte at a time, and ignores
        // everything after them. It returns false at the first difference and true when all 8
        // bytes match.
        for (int index = 0; index < 8; index++)
        {
            if (left[index] != right[index])
            {
                return false;
            }
        }
        return true;
    }

    internal unsafe static void OnSocketRecv(CSocketComm* _this, byte* lpBuffer, uint dwCount)
    {
    }

    internal unsafe static void OnSocketEvent(CSocketComm* _this, uint uEvent)
    {
    }

    /// <summary>
    /// Releases up to three resources: the socket at offset 4, the thread handle at 8 and the event
    /// handle at 28. Each is checked before use and reset afterwards, so a second call acts only on
    /// what is still open.
    /// </summary>
    internal unsafe static void CloseSocketComm(CSocketComm* _this)
    {
        // uint.MaxValue, INVALID_SOCKET, marks an already closed socket. After shutdown and
        // closesocket the field is set to -1, the byte at offset 14 is cleared, and the code
        // pauses for 50 ms.
        uint socketHandle = (uint)(*(int*)((nint)_this + 4));
        if (uint.MaxValue != socketHandle)
        {
            shutdown(socketHandle, 2);
            closesocket(socketHandle);
            *(int*)((nint)_this + 4) = -1;
            *(sbyte*)((nint)_this + 14) = 0;
            Sleep(50u);
        }
        uint threadHandle = (uint)(*(int*)((nint)_this + 8));
        if (0u != threadHandle)
        {
            // The socket is closed before this wait. If the thread has not ended within 5000 ms
            // (result 258, WAIT_TIMEOUT), it is terminated with exit code 1; its handle is closed
            // either way.
            if (WaitForSingleObject((void*)threadHandle, 5000u) == 258u)
            {
                TerminateThread((void*)(*(int*)((nint)_this + 8)), 1u);
            }
            CloseHandle((void*)(*(int*)((nint)_this + 8)));
            *(int*)((nint)_this + 8) = 0;
        }
        // The object at offset 16 is passed to ClearNodeList only while the field at offset 24 is
        // nonzero.
        if (*(int*)((nint)_this + 24) != 0)
        {
            ClearNodeList((std.StdAllocator*)((nint)_this + 16));
        }
        // The event handle is closed last, and only when nonzero, and its field is then zeroed.
        uint eventHandle = (uint)(*(int*)((nint)_this + 28));
        if (0u != eventHandle)
        {
            CloseHandle((void*)eventHandle);
            *(int*)((nint)_this + 28) = 0;
        }
    }

    internal unsafe static void DisposeAllocator(std.StdAllocator* _this)
    {
        // Forwards to DestroyNodeList on the same object.
        DestroyNodeList(_this);
    }

    internal unsafe static void DeallocateNode(std.StdNodeAllocator* _this, std.StdNode._Node* _Ptr, uint count)
    {
        // The count argument is ignored; the whole block at _Ptr is freed with one delete.
        delete(_Ptr);
    }

    internal unsafe static void delete(void* pointer, void* place)
    {
    }

    internal unsafe static void CObArrayDispose(ObjectArray* _this)
    {
        // Reinterprets the ObjectArray pointer as a CObArray pointer, so both types must share the
        // same layout from offset 0.
        DisposeCObArray((CObArray*)_this);
    }

    internal unsafe static void DumpObject(CObject* _this, CDumpContext* dc)
    {
    }

    internal unsafe static void ObjectDispose(CObject* _this)
    {
    }

    internal unsafe static CUCC_InterfaceNew* AssignInterface(CUCC_InterfaceNew* _this, CUCC_InterfaceNew* source)
    {
        return _this;
    }

    internal unsafe static void InterfaceDispose(CUCC_InterfaceNew* _this)
    {
    }

    internal unsafe static int InterfaceGetCount(CUCC_InterfaceNew* _this)
    {
        return 0;
    }

    internal unsafe static void InterfaceRelease(CUCC_InterfaceNew* _this)
    {
    }

    internal unsafe static int WaitForMagicPrb(CUCC_InterfaceNew* _this, [MarshalAs(UnmanagedType.U1)] bool bmagicprb)
    {
        while (true)
        {
        }
    }

    internal unsafe static uint GetVectorCapacity(std.StdVector* _this)
    {
        // Reads two 32-bit pointers, at offsets 4 and 8, and divides their distance by 48, the
        // element size. Example: 0x1000 and 0x10C0 give 192 / 48 = 4. A null pointer at offset 4
        // gives 0 without reading offset 8.
        uint first = (uint)(*(int*)((nint)_this + 4));
        int result;
        if (first == 0U)
        {
            result = 0;
        }
        else
        {
            result = (*(int*)((nint)_this + 8) - (int)first) / 48;
        }
        return (uint)result;
    }

    /// <summary>
    /// The fields sit at offsets above 131072: a count at 131080, set to 0, a capacity at 131092,
    /// set to 64, a 512-byte block at 131084, and three blocks sized from the capacity at 131088,
    /// 131096 and 131100. Offset 0 is cleared last.
    /// </summary>
    internal unsafe static UCC_Class.parserRes* InitParserResult(UCC_Class.parserRes* _this)
    {
        *(int*)((nint)_this + 131080) = 0;
        *(int*)((nint)_this + 131092) = 64;
        *(int*)((nint)_this + 131084) = (int)AllocMemory(512U);
        uint count = (uint)(*(int*)((nint)_this + 131092));
        // Capacity times 4 bytes. Counts up to 1073741823 fit after << 2, and anything larger
        // requests uint.MaxValue instead of wrapping. Example: 64 gives 256 bytes. The capacity is
        // reread before each allocation, with the same result each time.
        uint size = count <= 1073741823U ? count << 2 : uint.MaxValue;
        *(int*)((nint)_this + 131088) = (int)AllocMemory(size);
        count = (uint)(*(int*)((nint)_this + 131092));
        size = count <= 1073741823U ? count << 2 : uint.MaxValue;
        *(int*)((nint)_this + 131096) = (int)AllocMemory(size);
        count = (uint)(*(int*)((nint)_this + 131092));
        size = count <= 1073741823U ? count << 2 : uint.MaxValue;
        *(int*)((nint)_this + 131100) = (int)AllocMemory(size);
        *(int*)_this = 0;
        return _this;
    }

    internal unsafe static ST_CNC_PARMAXMIN* ResetCncParMaxMin(ST_CNC_PARMAXMIN* _this)
    {
        double* values = (double*)_this;
        // The structure is treated as 90 consecutive doubles, 720 bytes, and every one is set to
        // 0.0.
        for (int index = 0; index < 90; index++)
        {
            values[index] = 0.0;
        }
        return _this;
    }

    internal unsafe static int SetCEvent(CEvent* _this)
    {
        // The native event handle sits at offset 4 of the CEvent. The result is SetEvent's
        // nonzero-on-success value.
        return SetEvent((void*)(*(int*)((nint)_this + 4)));
    }

    internal unsafe static int ResetCEvent(CEvent* _this)
    {
        // Uses the same handle at offset 4 as SetCEvent, but passes it to ResetEvent.
        return ResetEvent((void*)(*(int*)((nint)_this + 4)));
    }

    internal unsafe static void ClearDoubleVector(std.StdDoubleVector* _this)
    {
        // Frees the element buffer at offset 4 when there is one, then zeroes the three pointers
        // at 4, 8 and 12. Doubles need no per-element cleanup, and a second call only rewrites
        // zeros.
        uint first = (uint)(*(int*)((nint)_this + 4));
        if (first != 0U)
        {
            delete((void*)first);
        }
        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
    }

    internal unsafe static uint GetDoubleVectorSize(std.StdDoubleVector* _this)
    {
        // Size is the byte distance from offset 4 to offset 8, shifted right by 3 for 8-byte
        // doubles. Example: 0x2000 and 0x2028 give 40 >> 3 = 5. A null buffer gives 0.
        uint first = (uint)(*(int*)((nint)_this + 4));
        int result;
        if (first == 0U)
        {
            result = 0;
        }
        else
        {
            result = (*(int*)((nint)_this + 8) - (int)first) >> 3;
        }
        return (uint)result;
    }

    internal unsafe static void ClearVector(std.StdVector* _this)
    {
        // Same clearing steps as ClearDoubleVector. No element is visited before the buffer is
        // freed.
        uint first = (uint)(*(int*)((nint)_this + 4));
        if (first != 0U)
        {
            delete((void*)first);
        }
        *(int*)((nint)_this + 4) = 0;
        *(int*)((nint)_this + 8) = 0;
        *(int*)((nint)_this + 12) = 0;
    }

    /// <summary>
    /// Writes _Count copies of the single value *_Val starting at _Ptr, and returns the address
    /// just past them. Example: _Count 3 and value 1.5 give three 1.5 values and return _Ptr plus
    /// 24 bytes. A _Count of 0 writes nothing and returns _Ptr.
    /// </summary>
    internal unsafe static double* UninitCopyDoubles(std.StdDoubleVector* _this, double* _Ptr, uint _Count, double* _Val)
    {
        uint remaining = _Count;
        double* target = _Ptr;
        if (0U < _Count)
        {
            do
            {
                *target = *_Val;
                remaining--;
                target = (double*)((nint)target + 8);
            }
            while (remaining > 0U);
        }
        return (double*)((int)(_Count * 8u) + (nint)_Ptr);
    }

    internal unsafe static void DeallocateDoubles(std.ValueHolder* _this, double* _Ptr, uint count)
    {
        // count is ignored; the block is freed with one delete.
        delete(_Ptr);
    }

    internal unsafe static void DeallocateScanPoints(std.RefCounter* _this, ST_POINTS* _Ptr, uint count)
    {
        // Same as DeallocateDoubles, but for scan point blocks.
        delete(_Ptr);
    }

    internal unsafe static double* MoveDoublesForward(std.StdDoubleVector* _this, double* _First, double* _Last, double* _Ptr)
    {
        // Copies the doubles in [_First, _Last) to _Ptr and returns the end of the copied range.
        // Example: 4 doubles are 32 bytes, and the result is _Ptr plus 32. An empty range copies
        // nothing and returns _Ptr.
        uint count = (uint)(((nint)_Last - (nint)_First) >> 3);
        int byteCount = (int)count * 8;
        nint end = byteCount + (nint)_Ptr;
        if (count > 0U)
        {
            memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
        }
        return (double*)end;
    }

    internal unsafe static double* MoveDoublesBackward(double* _First, double* _Last, double* _Dest)
    {
        // Places the copy so that it ends at _Dest and returns where it begins. Example: 3 doubles
        // are 24 bytes, so _Dest = base + 64 gives base + 40. memmove_s keeps this correct when
        // the ranges overlap.
        int count = (int)(((nint)_Last - (nint)_First) >> 3);
        int byteCount = count * 8;
        double* destination = (double*)((nint)_Dest - byteCount);
        if (count > 0)
        {
            memmove_s(destination, (uint)byteCount, _First, (uint)byteCount);
        }
        return destination;
    }

    internal unsafe static ATL.NativeBuffer* GetStringArrayAt(CStringArray* _this, int nIndex)
    {
        ATL.NativeBuffer* result;
        // The element count is read from offset 8 and the element array from offset 4, each
        // element taking 4 bytes. Example: index 2 with the array at 0x5000 gives 0x5008. The
        // result is the element's address, not a copy.
        if (nIndex >= 0 && nIndex < *(int*)((nint)_this + 8))
        {
            result = (ATL.NativeBuffer*)(nIndex * 4 + *(int*)((nint)_this + 4));
        }
        else
        {
            // An index below 0 or at or beyond the count goes to
            // Mfc80.AfxThrowInvalidArgException. The null result is reached only if that call
            // returns.
            Mfc80.AfxThrowInvalidArgException();
            result = null;
        }
        return result;
    }

    internal unsafe static char* wcsstr(char* _Str, char* _SubStr)
    {
        // A direct forward to StrStrW.
        return StrStrW(_Str, _SubStr);
    }

    internal unsafe static int MessageBox(HWND__* hWnd, char* lpText, char* lpCaption, uint uType)
    {
        // A direct forward to MessageBoxW with the same four arguments.
        return MessageBoxW(hWnd, lpText, lpCaption, uType);
    }

    /// <summary>
    /// Writes defaults by index into four three-double groups at offsets 0, 24, 48 and 72, giving
    /// 0.0, 0.0, 30.0 and 5.0 per index. It then sets single values from 96 to 128, doubles at 200
    /// to 216, and flags at bytes 224 and 225. Bytes 136 to 199 are not written.
    /// </summary>
    internal unsafe static ST_CNC_Accel_Velocity* InitCncAccelVelocity(ST_CNC_Accel_Velocity* _this)
    {
        *(double*)_this = 0.0;
        *(double*)((nint)_this + 24) = 0.0;
        *(double*)((nint)_this + 48) = 30.0;
        *(double*)((nint)_this + 72) = 5.0;
        *(double*)((nint)_this + 8) = 0.0;
        *(double*)((nint)_this + 32) = 0.0;
        *(double*)((nint)_this + 56) = 30.0;
        *(double*)((nint)_this + 80) = 5.0;
        *(double*)((nint)_this + 16) = 0.0;
        *(double*)((nint)_this + 40) = 0.0;
        *(double*)((nint)_this + 64) = 30.0;
        *(double*)((nint)_this + 88) = 5.0;
        *(double*)((nint)_this + 96) = 30.0;
        *(double*)((nint)_this + 104) = 30.0;
        *(double*)((nint)_this + 112) = 30.0;
        *(double*)((nint)_this + 120) = 10.0;
        *(double*)((nint)_this + 128) = 30.0;
        *(double*)((nint)_this + 200) = 30.0;
        *(double*)((nint)_this + 208) = 30.0;
        *(double*)((nint)_this + 216) = 100.0;
        *(sbyte*)((nint)_this + 224) = 1;
        *(sbyte*)((nint)_this + 225) = 0;
        return _this;
    }

    /// <summary>
    /// Sets all 19 doubles from offset 0 to 144 to fixed defaults. Offset 128 is written after 136
    /// but is still covered, so no field in that range keeps an old value.
    /// </summary>
    internal unsafe static ST_CNC_Scan_Parameter* InitCncScanParameter(ST_CNC_Scan_Parameter* _this)
    {
        *(double*)_this = 10.0;
        *(double*)((nint)_this + 8) = 25.0;
        *(double*)((nint)_this + 16) = 25.0;
        *(double*)((nint)_this + 24) = 25.0;
        *(double*)((nint)_this + 32) = 0.0;
        *(double*)((nint)_this + 40) = 0.0;
        *(double*)((nint)_this + 48) = 2.0;
        *(double*)((nint)_this + 56) = 1.0;
        *(double*)((nint)_this + 64) = 0.3;
        *(double*)((nint)_this + 72) = 5.0;
        *(double*)((nint)_this + 80) = 0.15;
        *(double*)((nint)_this + 88) = 4.0;
        *(double*)((nint)_this + 96) = 20.0;
        *(double*)((nint)_this + 104) = 200.0;
        *(double*)((nint)_this + 112) = 2.0;
        *(double*)((nint)_this + 120) = 0.5;
        *(double*)((nint)_this + 136) = 5.0;
        *(double*)((nint)_this + 128) = 0.0;
        *(double*)((nint)_this + 144) = 0.0;
        return _this;
    }

    internal static double ConvertStringToDouble(string str)
    {
        str = str.Replace(',', '.');
        // A fresh NumberFormatInfo does not depend on the current culture. Setting the decimal
        // separator to "." makes parsing give the same result on every machine.
        NumberFormatInfo numberFormatInfo = new NumberFormatInfo();
        numberFormatInfo.NumberDecimalSeparator = ".";
        return Convert.ToDouble(str, numberFormatInfo);
    }
}
