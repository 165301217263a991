using System.Collections.ObjectModel;
using EOL4WTest;
using Xunit;

namespace LeafParts.Tests;

public class EolCalculatorTests
{
    [Fact]
    public void LsnCalculationGivesLimits()
    {
        var list = new Collection<DeviceItem>();
        var calc = new Calculator();
        calc.DoCalculateLSN(list, 20.0f);
        Assert.Equal(8, calc.GetULoadMinBin().Length);
    }
}
