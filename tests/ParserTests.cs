using Xunit;

public class ParserTests
{
    private const int ParserResultSize = 131104;

    /// <summary>
    /// Runs ParseParameterList on a zeroed parser result holding text at offset 24 and the given
    /// unit at offset 22; returns the text then found at offset 24 and the field at offset 4.
    /// </summary>
    private static unsafe (string Text, int Error) Parse(string text, char before = '(')
    {
        fixed (byte* result = new byte[ParserResultSize])
        {
            *(char*)(result + 22) = before;
            for (int index = 0; index < text.Length; index++)
            {
                ((char*)(result + 24))[index] = text[index];
            }
            Module1.ParseParameterList((UCC_Class.parserRes*)result);
            return (new string((char*)(result + 24)), *(int*)(result + 4));
        }
    }

    [Fact]
    public void SpacesBesideDelimitersAreDropped()
    {
        Assert.Equal(("f(a,b)", 0), Parse("f( a , b )"));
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
        Assert.Equal(("a b", 0), Parse("a b", '\0'));
    }
}
