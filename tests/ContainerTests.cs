/*
 * Checks Module1's container helpers on native layouts built by hand: 32-bit addresses written
 * into stackalloc ints, with blocks from Module1.@new and Module1.delete. When the next @new of
 * the same size returns the same block, that shows a routine gave the block back. The tests cover
 * address comparison, vector counts and clearing, filling and moving doubles, checked array
 * access, and node-list teardown.
 */
using System.Linq;
using Xunit;

public class ContainerTests
{
    [Fact]
    public unsafe void IsSockAddrPrefixComparesFamilyPortAndAddressOnly()
    {
        // Bytes 0 and 1 are the family, 2 and 3 the port, and 4 to 7 the address. first and second
        // differ only from byte 8 on, and otherPort differs only in the port's second byte.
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
        // A gap of 144 bytes between offsets 4 and 8 gives a capacity of 3, so each element counts
        // as 48 bytes.
        Assert.Equal(3u, Module1.GetVectorCapacity((std.StdVector*)vector));
        vector[2] = 0x1000 + 40;
        // A gap of 40 bytes at 8 bytes per double gives a size of 5.
        Assert.Equal(5u, Module1.GetDoubleVectorSize((std.StdDoubleVector*)vector));
        // A null first address gives 0 from both methods, whatever address is held at offset 8.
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
            // The return value is the slot after the last one filled, start + 3. Slot 3 keeps its
            // 9.
            Assert.True(Module1.UninitCopyDoubles(null, start, 3, &value) == start + 3);
            // A count of 0 writes nothing and returns the start it was given.
            Assert.True(Module1.UninitCopyDoubles(null, start + 3, 0, &value) == start + 3);
        }
        Assert.Equal(new[] { 2.5, 2.5, 2.5, 9 }, slots);
    }

    /// <summary>
    /// Clearing gives the block back, so the next block of its size is that one, and zeroes the
    /// three pointers; a second call finds nothing to give back.
    /// </summary>
    private unsafe delegate void VectorClear(int* vector);

    [Fact]
    public unsafe void ClearingAVectorGivesItsBlockBackOnce()
    {
        void Check(VectorClear clear)
        {
            int* vector = stackalloc int[4];
            // The three addresses mark the block's start, a used end at 16 and the block's end at
            // 24.
            void* block = Module1.@new(24);
            vector[1] = (int)block;
            vector[2] = (int)block + 16;
            vector[3] = (int)block + 24;
            clear(vector);
            Assert.Equal(new[] { 0, 0, 0 }, new[] { vector[1], vector[2], vector[3] });
            Assert.True(Module1.@new(24) == block);
            clear(vector);
            // The block is held again after the first clear, so the second clear finds only zeroed
            // addresses and frees nothing. The next @new therefore has to return a different
            // block.
            Assert.True(Module1.@new(24) != block);
        }
        Check(vector => Module1.ClearDoubleVector((std.StdDoubleVector*)vector));
        Check(vector => Module1.ClearVector((std.StdVector*)vector));
    }

    /// <summary>
    /// Both moves shift an overlapping block within one array; an empty range moves nothing.
    /// </summary>
    [Fact]
    public unsafe void MovingDoublesShiftsOverlappingBlocks()
    {
        double[] values = { 1, 2, 3, 4, 5 };
        fixed (double* start = values)
        {
            // This copies {2,3,4} from [start+1, start+4) onto slots 0 to 2 and returns the end of
            // the destination, start+3.
            Assert.True(Module1.MoveDoublesForward(null, start + 1, start + 4, start) == start + 3);
            Assert.Equal(new double[] { 2, 3, 4, 4, 5 }, values);
            // This moves [start, start+3) so that it ends at start+4, giving {2,2,3,4,5}, and
            // returns the new start, start+1.
            Assert.True(Module1.MoveDoublesBackward(start, start + 3, start + 4) == start + 1);
            Assert.Equal(new double[] { 2, 2, 3, 4, 5 }, values);
            // With empty ranges, the forward move returns its destination start and the backward
            // move its destination end, both start+2, and the array is unchanged.
            Assert.True(Module1.MoveDoublesForward(null, start, start, start + 2) == start + 2);
            Assert.True(Module1.MoveDoublesBackward(start, start, start + 2) == start + 2);
            Assert.Equal(new double[] { 2, 2, 3, 4, 5 }, values);
        }
    }

    [Fact]
    public unsafe void GetStringArrayAtGivesTheSlotOrThrows()
    {
        int block = (int)Module1.@new(12);
        // Offset 4 holds the 12-byte block and offset 8 a count of 3 slots of 4 bytes each.
        int* array = stackalloc int[] { 0, block, 3 };
        Assert.True(Module1.GetStringArrayAt((CStringArray*)array, 0) == (void*)block);
        Assert.True(Module1.GetStringArrayAt((CStringArray*)array, 2) == (void*)(block + 8));
        // Both -1 and 3 lie outside the valid indexes 0 to 2; the count itself is one past the
        // last slot.
        Assert.Throws<System.ArgumentException>(() => { Module1.GetStringArrayAt((CStringArray*)array, -1); });
        Assert.Throws<System.ArgumentException>(() => { Module1.GetStringArrayAt((CStringArray*)array, 3); });
        Module1.delete((void*)block);
    }

    [Fact]
    public unsafe void CObArrayDisposeGivesTheBlockBackAndZeroesTheFields()
    {
        void* block = Module1.@new(8);
        int* array = stackalloc int[] { 0, (int)block, 2 };
        Module1.CObArrayDispose((ObjectArray*)array);
        Assert.Equal(new[] { 0, 0 }, new[] { array[1], array[2] });
        Assert.True(Module1.@new(8) == block);
    }

    /// <summary>
    /// A list of a head node and two element nodes, each from new: a node holds the next node at 0
    /// and the previous one at 4; the container holds the head at 4 and the count at 8.
    /// </summary>
    internal static unsafe (int Head, int First, int Second) NewNodeList()
    {
        // The three nodes form a ring: head's next is first and its previous is second, and
        // second's next is head again.
        int head = (int)Module1.@new(12), first = (int)Module1.@new(12), second = (int)Module1.@new(12);
        *(int*)head = first;
        *(int*)(head + 4) = second;
        *(int*)first = second;
        *(int*)(first + 4) = head;
        *(int*)second = head;
        *(int*)(second + 4) = first;
        return (head, first, second);
    }

    [Fact]
    public unsafe void DisposeAllocatorGivesBackEveryNodeAndTheHead()
    {
        var (head, first, second) = NewNodeList();
        int* list = stackalloc int[] { 0, head, 2 };
        // The teardown frees the two element nodes and the head, then zeroes the head address at 4
        // and the count at 8.
        Module1.DisposeAllocator((std.StdAllocator*)list);
        Assert.Equal(new[] { 0, 0 }, new[] { list[1], list[2] });
        var given = new[] { (int)Module1.@new(12), (int)Module1.@new(12), (int)Module1.@new(12) };
        // The next three @new(12) calls must return exactly the three freed nodes. The order is
        // not fixed, so both lists are sorted before they are compared.
        Assert.Equal(new[] { first, head, second }.OrderBy(node => node), given.OrderBy(node => node));
    }

    [Fact]
    public unsafe void DeallocatingGivesTheBlockBack()
    {
        void* block = Module1.@new(16);
        // Each deallocator takes a null allocator, and the block comes back whatever the element
        // type or count.
        Module1.DeallocateNode(null, (std.StdNode._Node*)block, 1);
        Assert.True(Module1.@new(16) == block);
        Module1.DeallocateDoubles(null, (double*)block, 2);
        Assert.True(Module1.@new(16) == block);
        Module1.DeallocateScanPoints(null, (ST_POINTS*)block, 1);
        Assert.True(Module1.@new(16) == block);
    }
}
