using System.Collections.ObjectModel;
using EOL4WTest;
using Xunit;

namespace LeafParts.Tests;

public class EolCalculatorTests
{
    private static DeviceItem Device(float uLoadMin, float iLoadMax, float iLoadNom, float pLoadMax)
    {
        var device = new DeviceItem();
        device.SetULoadMin(uLoadMin);
        device.SetILoadMax(iLoadMax);
        device.SetILoadNom(iLoadNom);
        device.SetPLoadMax(pLoadMax);
        return device;
    }

    [Fact]
    public void LsnCalculationGivesTheLimitsOfTheDeviceList()
    {
        var list = new Collection<DeviceItem> { Device(15f, 12f, 6f, 1.5f), Device(12f, 8f, 4f, 1.0f) };
        var calc = new Calculator();

        calc.DoCalculateLSN(list, 30f);

        // Largest minimum voltage; power summed; creep = ceil(1.055 * (20 + 5.5) / 12.5) * 12.5;
        // iMax = 37.5 * 1.055 + 20 - 10 + 5; rLineMax = (30 - 15 - 1) / (iMax / 1000), capped at 100 when rounded.
        Assert.Equal(15f, calc.GetULoadMin());
        Assert.Equal(2.5f, calc.GetPLoadMax(), 3);
        Assert.Equal(37.5f, calc.GetCreepIMax());
        Assert.Equal(38u, calc.GetCreepIMaxAsLong());
        Assert.Equal(54.5625f, calc.GetIMax(), 3);
        Assert.Equal(256.586f, calc.GetRLineMax(), 2);
        Assert.Equal(100f, calc.GetRLineMaxRounded());
    }

    [Fact]
    public void ConventionalCalculationGivesTheLimitsAndParameterBytes()
    {
        var calc = new Calculator();

        // Five devices: two count at their maximum current, three at nominal: iLoadMax = 4 * 2 + 1 * 3 = 11.
        calc.DoCalculateCONV(Device(9f, 4f, 1f, 0.25f), 12f, 5);

        // creep = ceil(1.055 * 16.5 / 12.5) * 12.5 = 25; iMax = 25 * 1.055 + 11 - 5 + 5 = 37.375;
        // rLineMax = 2 / 0.037375 = 53.51, rounded to 53.5 (bin 107, five ones: bit 6 set in the uLoadMin byte).
        Assert.Equal(25f, calc.GetCreepIMax());
        Assert.Equal(37.375f, calc.GetIMax(), 3);
        Assert.Equal(53.5f, calc.GetRLineMaxRounded());
        Assert.Equal("01101011", calc.GetRLineMaxBin());
        Assert.Equal("00000110", calc.GetPLoadMaxBin());
        Assert.Equal("01010010", calc.GetULoadMinBin());
    }
}
