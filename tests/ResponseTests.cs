/*
 * Builds tag, ack and complete responses in two-int stack blocks, reads back the name and, through
 * the pointer in the second int, the tag's two fields, then frees the tags and checks where new(8)
 * lands.
 */
using Xunit;

public class ResponseTests
{
    /// <summary>
    /// A response keeps its name at offset 0 and, at offset 4, a new tag holding the tag number and
    /// the tag type.
    /// </summary>
    [Fact]
    public unsafe void ResponsesStoreTheirNameAndANewTag()
    {
        int* tagged = stackalloc int[2];
        int* ack = stackalloc int[2];
        int* complete = stackalloc int[2];
        Module1.InitTagResponse((UCC_Class.Response*)tagged, 17, (tagIdType)1, (UCC_Class.responseNameType)3);
        Module1.InitAckResponse((UCC_Class.AckResponse*)ack, 18, (tagIdType)2);
        Module1.InitCompleteResponse((UCC_Class.CompleteResponse*)complete, 19, (tagIdType)1);
        // The tag response keeps the name passed in, 3; ack and complete store 1 and 2.
        Assert.Equal(new[] { 3, 17, 1 }, new[] { tagged[0], ((int*)tagged[1])[0], ((int*)tagged[1])[1] });
        Assert.Equal(new[] { 1, 18, 2 }, new[] { ack[0], ((int*)ack[1])[0], ((int*)ack[1])[1] });
        Assert.Equal(new[] { 2, 19, 1 }, new[] { complete[0], ((int*)complete[1])[0], ((int*)complete[1])[1] });
        Module1.FreeResponseTag((UCC_Class.Response*)tagged);
        Module1.FreeResponseTag((UCC_Class.Response*)ack);
        Module1.FreeResponseTag((UCC_Class.Response*)complete);
    }

    [Fact]
    public unsafe void FreeingAResponseGivesItsTagBackAndSkipsANullTag()
    {
        int* response = stackalloc int[2];
        Module1.InitAckResponse((UCC_Class.AckResponse*)response, 5, (tagIdType)1);
        void* tag = (void*)response[1];
        Module1.FreeResponseTag((UCC_Class.Response*)response);
        Assert.True(Module1.@new(8) == tag);
        // response[1] still holds tag, taken again by the new(8) above, so this gives it back once
        // more.
        Module1.FreeXyzResponseTag((UCC_Class.XYZResponse*)response);
        Assert.True(Module1.@new(8) == tag);

        // With a null tag pointer both frees skip, so tag stays taken.
        response[1] = 0;
        Module1.FreeResponseTag((UCC_Class.Response*)response);
        Module1.FreeXyzResponseTag((UCC_Class.XYZResponse*)response);
        Assert.True(Module1.@new(8) != tag);
    }
}
