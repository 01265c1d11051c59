using System;

/// <summary>
/// Compacts the command parameter text given as its arguments (a sample when none): builds a parser
/// result, puts the text into it from offset 22, and prints the compacted text, or the error code
/// when the text is refused.
/// </summary>
internal static class Example
{
    private const int ParserResultSize = 131104;

    private static unsafe int Main(string[] args)
    {
        string text = args.Length > 0 ? string.Join(" ", args) : "Move( X(10) , Y(20) , Z(-5) )";
        fixed (byte* result = new byte[ParserResultSize])
        {
            Module1.InitParserResult((UCC_Class.parserRes*)result);
            char* parameters = (char*)(result + 22);
            for (int index = 0; index < text.Length; index++)
            {
                parameters[index] = text[index];
            }
            Module1.ParseParameterList((UCC_Class.parserRes*)result);
            int error = *(int*)(result + 4);
            Console.WriteLine(error != 0 ? "error " + error : new string(parameters));
            return error;
        }
    }
}
