using Xunit;

public class ContainerTests
{
    [Fact]
    public unsafe void IsSockAddrPrefixComparesFamilyPortAndAddressOnly()
    {
        byte[] first = { 2, 0, 0x1F, 0x90, 127, 0, 0, 1, 1, 2, 3, 4, 5, 6, 7, 8 };
        byte[] second = { 2, 0, 0x1F, 0x90, 127, 0, 0, 1, 9, 9, 9, 9, 9, 9, 9, 9 };
        byte[] otherPort = { 2, 0, 0x1F, 0x91, 127, 0, 0, 1, 1, 2, 3, 4, 5, 6, 7, 8 };
        fixed (byte* left = first, right = second, other = otherPort)
        {
            Assert.True(Module1.IsSockAddrPrefix((SockAddrIn*)left, (SockAddrIn*)right));
            Assert.False(Module1.IsSockAddrPrefix((SockAddrIn*)left, (SockAddrIn*)other));
        }
    }

    /// <summary>
    /// The vectors keep their first and last addresses as 32-bit values at offsets 4 and 8; the
    /// counts are worked out from them alone.
    /// </summary>
    [Fact]
    public unsafe void VectorCountsComeFromTheirPointerGap()
    {
        int* vector = stackalloc int[4];
        vector[1] = 0x1000;
        vector[2] = 0x1000 + 144;
        Assert.Equal(3u, Module1.GetVectorCapacity((std.StdVector*)vector));
        vector[2] = 0x1000 + 40;
        Assert.Equal(5u, Module1.GetDoubleVectorSize((std.StdDoubleVector*)vector));
        vector[1] = 0;
        Assert.Equal(0u, Module1.GetVectorCapacity((std.StdVector*)vector));
        Assert.Equal(0u, Module1.GetDoubleVectorSize((std.StdDoubleVector*)vector));
    }

    [Fact]
    public unsafe void UninitCopyDoublesFillsCountSlots()
    {
        double[] slots = { 0, 0, 0, 9 };
        double value = 2.5;
        fixed (double* start = slots)
        {
            Assert.True(Module1.UninitCopyDoubles(null, start, 3, &value) == start + 3);
            Assert.True(Module1.UninitCopyDoubles(null, start + 3, 0, &value) == start + 3);
        }
        Assert.Equal(new[] { 2.5, 2.5, 2.5, 9 }, slots);
    }
}
