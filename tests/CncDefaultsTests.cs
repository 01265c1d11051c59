/*
 * Checks the three CNC default routines by running each over an array of doubles in which every
 * slot holds a marker value. The routine's defaults must appear where it writes, and the marker
 * must survive both past the structure's size and in fields the routine leaves alone.
 */
using System.Linq;
using Xunit;

public class CncDefaultsTests
{
    /// <summary>
    /// This value is absent from every expected list, so a slot that still holds it shows the
    /// routine did not write there.
    /// </summary>
    private const double Untouched = -7.0;

    /// <summary>
    /// A block of doubles that all hold Untouched, as a fresh structure with old contents would.
    /// </summary>
    private static double[] Filled(int count)
    {
        double[] values = new double[count];
        for (int index = 0; index < count; index++)
        {
            values[index] = Untouched;
        }
        return values;
    }

    [Fact]
    public unsafe void InitCncAccelVelocityWritesTheMotionDefaults()
    {
        double[] values = Filled(30);
        fixed (double* block = values)
        {
            Module1.InitCncAccelVelocity((ST_CNC_Accel_Velocity*)block);
            // Bytes 224 and 225 fall inside double 28. That is why values[28] is never compared as
            // a double.
            Assert.Equal((byte)1, ((byte*)block)[224]);
            Assert.Equal((byte)0, ((byte*)block)[225]);
        }
        Assert.Equal(new[] { 0.0, 0, 0, 0, 0, 0, 30, 30, 30, 5, 5, 5, 30, 30, 30, 10, 30 }, values.Take(17));
        // The routine skips doubles 17 to 24.
        Assert.All(values.Skip(17).Take(8), value => Assert.Equal(Untouched, value));
        Assert.Equal(new[] { 30.0, 30, 100 }, values.Skip(25).Take(3));
        Assert.Equal(Untouched, values[29]);
    }

    [Fact]
    public unsafe void InitCncScanParameterWritesTheScanDefaults()
    {
        double[] values = Filled(20);
        fixed (double* block = values)
        {
            Module1.InitCncScanParameter((ST_CNC_Scan_Parameter*)block);
        }
        // Nineteen doubles fill the 152-byte structure; the twentieth lies past its end and keeps
        // the marker.
        Assert.Equal(new[] { 10.0, 25, 25, 25, 0, 0, 2, 1, 0.3, 5, 0.15, 4, 20, 200, 2, 0.5, 0, 5, 0, Untouched }, values);
    }

    [Fact]
    public unsafe void ResetCncParMaxMinZeroesItsNinetyDoubles()
    {
        double[] values = Filled(91);
        fixed (double* block = values)
        {
            // The array holds 91 doubles against the structure's 90, so values[90] lies past its
            // end and must keep the marker.
            Module1.ResetCncParMaxMin((ST_CNC_PARMAXMIN*)block);
        }
        Assert.All(values.Take(90), value => Assert.Equal(0.0, value));
        Assert.Equal(Untouched, values[90]);
    }
}
