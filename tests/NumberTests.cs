/*
 * Checks two number helpers of Module1: PowDouble raising a double to whole powers, including
 * negative, zero and int.MinValue exponents, and ConvertStringToDouble reading text under the
 * de-DE culture, with the thread's culture put back afterwards.
 */
using System;
using System.Globalization;
using System.Threading;
using Xunit;

public class NumberTests
{
    [Fact]
    public void PowDoubleRaisesToWholePowers()
    {
        Assert.Equal(32.0, Module1.PowDouble(2.0, 5));
        Assert.Equal(0.125, Module1.PowDouble(2.0, -3));
        Assert.Equal(1.0, Module1.PowDouble(7.5, 0));
        Assert.Equal(1.0, Module1.PowDouble(0.0, 0));
        // 0 to the power -2 is 1 / 0, which gives positive infinity.
        Assert.Equal(double.PositiveInfinity, Module1.PowDouble(0.0, -2));
        // 2147483648 is even, so -1 to that power is 1.
        Assert.Equal(1.0, Module1.PowDouble(-1.0, int.MinValue));
    }

    [Fact]
    public void ConvertStringToDoubleTakesACommaWhateverTheCulture()
    {
        CultureInfo culture = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            Assert.Equal(1.5, Module1.ConvertStringToDouble("1,5"));
            // The point is not the de-DE decimal separator, so this shows it is still read as one.
            Assert.Equal(2.25, Module1.ConvertStringToDouble("2.25"));
            Assert.Throws<FormatException>(() => Module1.ConvertStringToDouble("abc"));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = culture;
        }
    }
}
