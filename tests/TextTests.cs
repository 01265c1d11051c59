/*
 * Checks Module1's C-string helpers: comparing a NativeBuffer's zero-terminated UTF-16 block with
 * text, wcsstr finding the first match or null, and GetLogicErrorText reading a logic_error's
 * message.
 */
using Xunit;

public class TextTests
{
    [Fact]
    public unsafe void StrEqualsComparesACStringWithText()
    {
        int cstring = LibC.LowString("abc");
        // The buffer is the one int holding the block's address from LowString.
        var buffer = (ATL.NativeBuffer*)&cstring;
        fixed (char* same = "abc", other = "abd", shorter = "ab")
        {
            Assert.True(Module1.StrEquals(buffer, same));
            Assert.False(Module1.StrNotEquals(buffer, same));
            Assert.False(Module1.StrEquals(buffer, other));
            Assert.True(Module1.StrNotEquals(buffer, shorter));
        }
        Module1.delete((void*)cstring);
    }

    [Fact]
    public unsafe void WcsstrFindsTheFirstOccurrenceOrNull()
    {
        fixed (char* text = "probe, touch, probe", find = "probe", missing = "scan")
        {
            // Starting at text + 1 skips the first "probe", so the match is the one at index 14.
            Assert.True(Module1.wcsstr(text + 1, find) == text + 14);
            Assert.True(Module1.wcsstr(text, missing) == null);
        }
    }

    [Fact]
    public unsafe void GetLogicErrorTextReadsTheMessageAtOffset12()
    {
        byte[] message = System.Text.Encoding.ASCII.GetBytes("bad axis\0");
        byte* characters = (byte*)Module1.@new((uint)message.Length);
        System.Runtime.InteropServices.Marshal.Copy(message, 0, (System.IntPtr)characters, message.Length);
        // The fourth int sits at byte offset 12 and holds the message block's address.
        int* error = stackalloc int[] { 0, 0, 0, (int)characters };
        Assert.Equal("bad axis", new string(Module1.GetLogicErrorText((std.logic_error*)error)));
        Module1.delete(characters);
    }
}
