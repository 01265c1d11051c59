using System.Runtime.InteropServices;

/// <summary>
/// This machine's C library, for what the tests hand to the stand-ins: descriptors, and blocks
/// whose addresses fit the library's 32-bit fields.
/// </summary>
internal static class LibC
{
    private const int F_GETFD = 1;

    [DllImport("libc")]
    internal static extern int eventfd(uint initialValue, int flags);

    [DllImport("libc")]
    internal static extern int dup(int descriptor);

    [DllImport("libc")]
    private static extern int fcntl(int descriptor, int command);

    internal static bool IsOpen(int descriptor)
    {
        return fcntl(descriptor, F_GETFD) != -1;
    }

    /// <summary>
    /// The text as UTF-16 with a terminating zero, in a block from the stand-in's new.
    /// </summary>
    internal static unsafe int LowString(string text)
    {
        char* characters = (char*)Module1.@new((uint)(text.Length + 1) * 2);
        for (int index = 0; index < text.Length; index++)
        {
            characters[index] = text[index];
        }
        characters[text.Length] = '\0';
        return (int)characters;
    }
}
