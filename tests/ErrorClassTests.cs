/*
 * Checks the name and class getters of the base error type and of each of the fifty ErrorNNNN
 * types, calling every getter with a null pointer. The 51 results are joined into one string of
 * name:class pairs in the order of errorNameType, preceded by the base type. That string is
 * compared with a fixed table, so a wrong name or class anywhere fails the one assertion and shows
 * in the string difference.
 */
using System.Linq;
using Xunit;

public class ErrorClassTests
{
    /// <summary>
    /// The base error reports the Error0000 name with class '4'; every error type its own name and
    /// the class its group has.
    /// </summary>
    [Fact]
    public unsafe void EachErrorTypeReportsItsNameAndClass()
    {
        // Each getter is called with a null pointer, so it must produce its name and class without
        // reading an instance.
        var reported = new (UCC_Class.errorNameType Name, char Class)[]
        {
            (Module1.GetIppErrorName(null), Module1.GetIppErrorCode(null)),
            (Module1.GetError0000Name(null), Module1.GetError0000Code(null)),
            (Module1.GetError0001Name(null), Module1.GetError0001Code(null)),
            (Module1.GetError0002Name(null), Module1.GetError0002Code(null)),
            (Module1.GetError0003Name(null), Module1.GetError0003Code(null)),
            (Module1.GetError0004Name(null), Module1.GetError0004Code(null)),
            (Module1.GetError0005Name(null), Module1.GetError0005Code(null)),
            (Module1.GetError0006Name(null), Module1.GetError0006Code(null)),
            (Module1.GetError0007Name(null), Module1.GetError0007Code(null)),
            (Module1.GetError0008Name(null), Module1.GetError0008Code(null)),
            (Module1.GetError0500Name(null), Module1.GetError0500Code(null)),
            (Module1.GetError0501Name(null), Module1.GetError0501Code(null)),
            (Module1.GetError0502Name(null), Module1.GetError0502Code(null)),
            (Module1.GetError0503Name(null), Module1.GetError0503Code(null)),
            (Module1.GetError0504Name(null), Module1.GetError0504Code(null)),
            (Module1.GetError0505Name(null), Module1.GetError0505Code(null)),
            (Module1.GetError0506Name(null), Module1.GetError0506Code(null)),
            (Module1.GetError0507Name(null), Module1.GetError0507Code(null)),
            (Module1.GetError0508Name(null), Module1.GetError0508Code(null)),
            (Module1.GetError0509Name(null), Module1.GetError0509Code(null)),
            (Module1.GetError0510Name(null), Module1.GetError0510Code(null)),
            (Module1.GetError0511Name(null), Module1.GetError0511Code(null)),
            (Module1.GetError0512Name(null), Module1.GetError0512Code(null)),
            (Module1.GetError0513Name(null), Module1.GetError0513Code(null)),
            (Module1.GetError0514Name(null), Module1.GetError0514Code(null)),
            (Module1.GetError0515Name(null), Module1.GetError0515Code(null)),
            (Module1.GetError1000Name(null), Module1.GetError1000Code(null)),
            (Module1.GetError1001Name(null), Module1.GetError1001Code(null)),
            (Module1.GetError1002Name(null), Module1.GetError1002Code(null)),
            (Module1.GetError1003Name(null), Module1.GetError1003Code(null)),
            (Module1.GetError1004Name(null), Module1.GetError1004Code(null)),
            (Module1.GetError1005Name(null), Module1.GetError1005Code(null)),
            (Module1.GetError1006Name(null), Module1.GetError1006Code(null)),
            (Module1.GetError1007Name(null), Module1.GetError1007Code(null)),
            (Module1.GetError1008Name(null), Module1.GetError1008Code(null)),
            (Module1.GetError1009Name(null), Module1.GetError1009Code(null)),
            (Module1.GetError1010Name(null), Module1.GetError1010Code(null)),
            (Module1.GetError1500Name(null), Module1.GetError1500Code(null)),
            (Module1.GetError1501Name(null), Module1.GetError1501Code(null)),
            (Module1.GetError1502Name(null), Module1.GetError1502Code(null)),
            (Module1.GetError1503Name(null), Module1.GetError1503Code(null)),
            (Module1.GetError2000Name(null), Module1.GetError2000Code(null)),
            (Module1.GetError2001Name(null), Module1.GetError2001Code(null)),
            (Module1.GetError2002Name(null), Module1.GetError2002Code(null)),
            (Module1.GetError2500Name(null), Module1.GetError2500Code(null)),
            (Module1.GetError2501Name(null), Module1.GetError2501Code(null)),
            (Module1.GetError2502Name(null), Module1.GetError2502Code(null)),
            (Module1.GetError2503Name(null), Module1.GetError2503Code(null)),
            (Module1.GetError2504Name(null), Module1.GetError2504Code(null)),
            (Module1.GetError2505Name(null), Module1.GetError2505Code(null)),
            (Module1.GetError2506Name(null), Module1.GetError2506Code(null)),
        };
        // The first two pairs both read Error0000, so a name alone cannot tell the base type from
        // Error0000; only the class does, 4 against 0. Across the table the class takes just the
        // values 0, 1, 2, 3, 4 and 9. Only Error0504 and Error0512 have 1, and only Error0503,
        // Error1002, Error1004 and Error2503 have 9.
        string expected =
            "Error0000:4 Error0000:0 Error0001:2 Error0002:2 Error0003:2 Error0004:2 Error0005:2 Error0006:2 " +
            "Error0007:3 Error0008:3 Error0500:3 Error0501:3 Error0502:3 Error0503:9 Error0504:1 Error0505:3 " +
            "Error0506:3 Error0507:3 Error0508:3 Error0509:3 Error0510:3 Error0511:3 Error0512:1 Error0513:2 " +
            "Error0514:2 Error0515:2 Error1000:3 Error1001:2 Error1002:9 Error1003:2 Error1004:9 Error1005:3 " +
            "Error1006:2 Error1007:3 Error1008:3 Error1009:3 Error1010:2 Error1500:3 Error1501:3 Error1502:3 " +
            "Error1503:3 Error2000:3 Error2001:2 Error2002:3 Error2500:3 Error2501:3 Error2502:3 Error2503:9 " +
            "Error2504:3 Error2505:2 Error2506:2";
        // Concatenation uses the enum member's name and appends the char as itself. A member
        // renamed in errorNameType therefore changes the produced string even when the getters are
        // unchanged.
        Assert.Equal(expected, string.Join(" ", reported.Select(error => error.Name + ":" + error.Class)));
    }
}
