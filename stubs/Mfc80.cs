// Stand-in for mfc80.dll's AfxThrowInvalidArgException, compiled into Program. A native function
// cannot throw into managed code, so this one is managed.
using System;

internal static class Mfc80
{
    internal static void AfxThrowInvalidArgException()
    {
        throw new ArgumentException("Invalid argument.");
    }
}
