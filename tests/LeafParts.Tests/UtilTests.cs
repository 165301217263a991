using BRATEZA.UTIL;
using Xunit;

namespace LeafParts.Tests;

public class UtilTests
{
    [Theory]
    [InlineData("192.168.1.20", "192.168.1.20", true)]
    [InlineData("10.300.x.7", "10.255..7", false)]
    [InlineData("", "...", true)]
    public void IPAddressTextBoxParsesAndValidatesOctets(string sInput, string sShown, bool bValid)
    {
        using var oBox = new CIPAddressTextBox();

        oBox.m_sIPAddress = sInput;

        Assert.Equal(sShown, oBox.m_sIPAddress);
        Assert.Equal(bValid, oBox.IsValid);
    }

    [Fact]
    public void IPAddressTextBoxGivesTheGridZerosForBlankOctets()
    {
        using var oBox = new CIPAddressTextBox();

        oBox.m_sIPAddress = "10..1.";

        Assert.Equal("10.0.1.0", oBox.m_sIPAddressForGridView);
    }
}
