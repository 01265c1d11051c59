using Xunit;

public class ParserTests
{
    private const int ParserResultSize = 131104;

    private static unsafe void Put(byte* result, string text)
    {
        for (int index = 0; index < text.Length; index++)
        {
            ((char*)(result + 22))[index] = text[index];
        }
    }

    /// <summary>
    /// Runs ParseParameterList on a zeroed parser result whose parameter text starts at offset 22;
    /// returns the text then found there and the field at offset 4.
    /// </summary>
    private static unsafe (string Text, int Error) Parse(string text)
    {
        fixed (byte* result = new byte[ParserResultSize])
        {
            Put(result, text);
            Module1.ParseParameterList((UCC_Class.parserRes*)result);
            return (new string((char*)(result + 22)), *(int*)(result + 4));
        }
    }

    /// <summary>
    /// InitParserResult sets the count and capacity and gives the result a 512-byte buffer and three
    /// arrays of 64 entries, 256 bytes, each apart from the others; parsing then runs on it.
    /// </summary>
    [Fact]
    public unsafe void InitParserResultSetsUpAResultToParseInto()
    {
        int[] offsets = { 131084, 131088, 131096, 131100 };
        int[] sizes = { 512, 256, 256, 256 };
        fixed (byte* result = new byte[ParserResultSize])
        {
            *(int*)result = 5;
            Module1.InitParserResult((UCC_Class.parserRes*)result);
            Assert.Equal(0, *(int*)result);
            Assert.Equal(0, *(int*)(result + 131080));
            Assert.Equal(64, *(int*)(result + 131092));
            for (int block = 0; block < offsets.Length; block++)
            {
                byte* start = (byte*)*(int*)(result + offsets[block]);
                Assert.True(start != null);
                for (int index = 0; index < sizes[block]; index++)
                {
                    start[index] = (byte)(block + 1);
                }
            }
            for (int block = 0; block < offsets.Length; block++)
            {
                byte* start = (byte*)*(int*)(result + offsets[block]);
                for (int index = 0; index < sizes[block]; index++)
                {
                    Assert.Equal((byte)(block + 1), start[index]);
                }
                Module1.delete(start);
            }

            Put(result, "f( a )");
            Module1.ParseParameterList((UCC_Class.parserRes*)result);
            Assert.Equal("f(a)", new string((char*)(result + 22)));
        }
    }

    [Fact]
    public void SpacesBesideDelimitersAreDropped()
    {
        Assert.Equal(("f(a,b)", 0), Parse("f( a , b )"));
        Assert.Equal(("f(é,b)", 0), Parse("f( é , b )"));
    }

    [Fact]
    public void SpacesInsideQuotesStay()
    {
        Assert.Equal(("f(\"a b\")", 0), Parse("f( \"a b\" )"));
    }

    [Fact]
    public void ASpaceAfterAValueNotFollowedByADelimiterSets27()
    {
        Assert.Equal(27, Parse("a b").Error);
        Assert.Equal(27, Parse("a ").Error);
    }

    [Fact]
    public void NothingIsParsedWhenTheUnitAt22IsZero()
    {
        Assert.Equal(0, Parse("\0a b").Error);
    }
}
