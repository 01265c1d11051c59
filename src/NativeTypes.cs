// The native C++ types that Module1 uses, written as a mixed-mode compiler emits them: an empty
// struct of the native size where Module1 reads or writes fields by offset, and an empty struct
// where it only passes pointers along.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Empty structs such as this one appear only behind pointers and give no size. Structs with a
/// declared size are read or written at the offsets named in the comments below.
/// </summary>
internal struct _EXCEPTION_POINTERS
{
}

internal struct _OSVERSIONINFOW
{
}

internal struct _RTL_CRITICAL_SECTION
{
}

internal struct _s__ThrowInfo
{
}

internal struct _SECURITY_ATTRIBUTES
{
}

internal struct _SYSTEM_INFO
{
}

internal struct AFX_EXTENSION_MODULE
{
}

internal struct CArchive
{
}

internal struct CDumpContext
{
}

internal struct CDynLinkLibrary
{
}

/// <summary>
/// ConnectionTests builds an instance as the two ints 0 and an event handle. SetCEvent and
/// ResetCEvent then signal and clear that handle, found at offset 4 of these 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CEvent
{
}

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct CObArray
{
}

internal struct CObject
{
}

internal struct CRuntimeClass
{
}

/// <summary>
/// CloseSocketComm reads these fields: a socket at offset 4, a thread handle at 8 and a flag byte
/// at 14. It also reads a node-list container at 16, whose head is at 20 and count at 24, and an
/// event handle at 28. After a close the socket reads -1 and the byte, thread, count and event
/// fields read 0. A second close keeps the head address at 20.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct CSocketComm
{
}

internal struct CStdioFile
{
}

/// <summary>
/// GetStringArrayAt takes the slot block from offset 4 and the count from offset 8, and gives block
/// + 4 * index. For a block at b with a count of 3, index 2 gives b + 8. Index -1 or index 3 throws
/// ArgumentException.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct CStringArray
{
}

internal struct CUCC_InterfaceNew
{
}

internal struct fd_set
{
}

internal struct HINSTANCE__
{
}

internal struct hostent
{
}

internal struct HRSRC__
{
}

internal struct HWND__
{
}

/// <summary>
/// RunLoadStages views the 4-byte LanguageSupport cookie as a NativeHandle when it hands it to
/// SetGCHandleTarget along with the stage's failure message.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct NativeHandle
{
}

/// <summary>
/// CObArrayDispose gives back the block at offset 4 and zeroes both it and the count at 8. The next
/// new of the same size then returns that block.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct ObjectArray
{
}

internal struct servent
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct sockaddr
{
}

/// <summary>
/// IsSockAddrPrefix compares only bytes 0 to 7 of these 16: family, port and address. Two values
/// that differ only from byte 8 on still compare true. A port whose low byte differs compares
/// false.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
internal struct SockAddrIn
{
}

/// <summary>
/// These 232 bytes are 29 doubles. InitCncAccelVelocity writes doubles 0 to 16 and 25 to 27, and
/// sets byte 224 to 1 and byte 225 to 0, both inside double 28. Doubles 17 to 24 keep their old
/// contents.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 232)]
[NativeCppClass]
internal struct ST_CNC_Accel_Velocity
{
}

/// <summary>
/// These 720 bytes are exactly 90 doubles, and ResetCncParMaxMin sets each of them to 0.0.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 720)]
[NativeCppClass]
internal struct ST_CNC_PARMAXMIN
{
}

/// <summary>
/// These 152 bytes are 19 doubles. InitCncScanParameter writes a default into each of them,
/// beginning 10, 25, 25, 25.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 152)]
[NativeCppClass]
internal struct ST_CNC_Scan_Parameter
{
}

internal struct ST_POINTS
{
}

internal struct timeval
{
}

internal struct tm
{
}

internal struct WSAData
{
}

/// <summary>
/// __uninitialized is 0, so __native_startup_state starts there as a static field default.
/// InitializeDefaultAppDomain moves it to __initialized, which it only does while the native part
/// is still unstarted and started from managed code.
/// </summary>
internal enum __enative_startup_state
{
    __uninitialized,
    __initialized
}

internal enum tagIdType
{
}

namespace UCC_Class
{
    /// <summary>
    /// The size matches Example's ParserResultSize. Example reads the error code as an int at
    /// offset 4. It writes the UTF-16 parameter text from offset 22 and reads the result back from
    /// there.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 131104)]
    [NativeCppClass]
    internal struct parserRes
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct Response
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct AckResponse
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct CompleteResponse
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct XYZResponse
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct Tag
    {
    }

    internal struct Box
    {
    }

    internal struct OneProperty
    {
    }

    internal struct IppError
    {
    }

    internal struct Error0000
    {
    }

    internal struct Error0001
    {
    }

    internal struct Error0002
    {
    }

    internal struct Error0003
    {
    }

    internal struct Error0004
    {
    }

    internal struct Error0005
    {
    }

    internal struct Error0006
    {
    }

    internal struct Error0007
    {
    }

    internal struct Error0008
    {
    }

    internal struct Error0500
    {
    }

    internal struct Error0501
    {
    }

    internal struct Error0502
    {
    }

    internal struct Error0503
    {
    }

    internal struct Error0504
    {
    }

    internal struct Error0505
    {
    }

    internal struct Error0506
    {
    }

    internal struct Error0507
    {
    }

    internal struct Error0508
    {
    }

    internal struct Error0509
    {
    }

    internal struct Error0510
    {
    }

    internal struct Error0511
    {
    }

    internal struct Error0512
    {
    }

    internal struct Error0513
    {
    }

    internal struct Error0514
    {
    }

    internal struct Error0515
    {
    }

    internal struct Error1000
    {
    }

    internal struct Error1001
    {
    }

    internal struct Error1002
    {
    }

    internal struct Error1003
    {
    }

    internal struct Error1004
    {
    }

    internal struct Error1005
    {
    }

    internal struct Error1006
    {
    }

    internal struct Error1007
    {
    }

    internal struct Error1008
    {
    }

    internal struct Error1009
    {
    }

    internal struct Error1010
    {
    }

    internal struct Error1500
    {
    }

    internal struct Error1501
    {
    }

    internal struct Error1502
    {
    }

    internal struct Error1503
    {
    }

    internal struct Error2000
    {
    }

    internal struct Error2001
    {
    }

    internal struct Error2002
    {
    }

    internal struct Error2500
    {
    }

    internal struct Error2501
    {
    }

    internal struct Error2502
    {
    }

    internal struct Error2503
    {
    }

    internal struct Error2504
    {
    }

    internal struct Error2505
    {
    }

    internal struct Error2506
    {
    }

    /// <summary>
    /// Members count from 0 in the order listed. ErrorClassTests expects each ErrorNNNN name getter
    /// to return the member of the same name, and the IppError getter to return Error0000.
    /// </summary>
    internal enum errorNameType
    {
        Error0000,
        Error0001,
        Error0002,
        Error0003,
        Error0004,
        Error0005,
        Error0006,
        Error0007,
        Error0008,
        Error0500,
        Error0501,
        Error0502,
        Error0503,
        Error0504,
        Error0505,
        Error0506,
        Error0507,
        Error0508,
        Error0509,
        Error0510,
        Error0511,
        Error0512,
        Error0513,
        Error0514,
        Error0515,
        Error1000,
        Error1001,
        Error1002,
        Error1003,
        Error1004,
        Error1005,
        Error1006,
        Error1007,
        Error1008,
        Error1009,
        Error1010,
        Error1500,
        Error1501,
        Error1502,
        Error1503,
        Error2000,
        Error2001,
        Error2002,
        Error2500,
        Error2501,
        Error2502,
        Error2503,
        Error2504,
        Error2505,
        Error2506
    }

    internal enum responseNameType
    {
    }
}

namespace std
{
    /// <summary>
    /// Offsets 4, 8 and 12 hold 32-bit first, last and end addresses. GetVectorCapacity divides the
    /// gap between offsets 4 and 8, so 144 bytes give 3, and a null first address gives 0.
    /// ClearVector gives the block back and zeroes all three addresses.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct StdVector
    {
    }

    /// <summary>
    /// This has the same three addresses, holding doubles. GetDoubleVectorSize divides the gap by
    /// 8, so a gap of 40 gives 5. ClearDoubleVector frees the block once and zeroes all three
    /// addresses.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct StdDoubleVector
    {
    }

    /// <summary>
    /// The head node's address is at offset 4 and the count at 8. ClearNodeList frees every node
    /// except the head, links the head to itself and zeroes the count. DestroyNodeList then frees
    /// the head and zeroes offset 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct StdAllocator
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct StdString
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    internal struct logic_error
    {
    }

    internal struct exception
    {
    }

    internal struct StdNodeAllocator
    {
    }

    internal struct ValueHolder
    {
    }

    internal struct RefCounter
    {
    }

    internal struct StdNode
    {
        /// <summary>
        /// The next node's address is at offset 0 and the previous node's at offset 4. The head of
        /// an empty list points to itself both ways.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        [NativeCppClass]
        internal struct _Node
        {
        }
    }
}

namespace ATL
{
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct NativeBuffer
    {
    }

    internal struct AtlStringView
    {
    }

    internal struct IAtlStringMgr
    {
    }
}

namespace CrtImplementationDetails
{
    /// <summary>
    /// This is the 4-byte cookie that Module1's static constructor fills with AllocCookie and
    /// releases with FreeCookie in a finally block, even when InitializeCppModule throws.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct LanguageSupport
    {
    }

    /// <summary>
    /// Holds a GCHandle as a 32-bit value. InitializeLock stores a handle to a new object, FreeLock
    /// frees it and writes 0, and IsLockInitialized tests the value for null.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    internal struct HandleHolder
    {
    }

    internal struct Progress
    {
        internal enum State
        {
            Idle
        }
    }

    internal class ThisModule
    {
    }
}
