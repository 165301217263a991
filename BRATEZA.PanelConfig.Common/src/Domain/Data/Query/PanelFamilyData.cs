using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.Data.Query;

/// <summary>
/// What a panel family brings: its name, its onboard LEDs and its number of Ethernet ports.
/// </summary>
public sealed class PanelFamilyData
{
    public PanelFamilyData(string name, PanelLed[] leds, int ethernetPortCount)
    {
        Name = name;
        Leds = leds;
        EthernetPortCount = ethernetPortCount;
    }

    public string Name { get; }

    public PanelLed[] Leds { get; }

    public int EthernetPortCount { get; }

    /// <summary>
    /// The LEDs are those of the open configuration, which is of the given account version.
    /// </summary>
    public PanelLed[] GetSupportedLeds(AccountVersion accountVersion) => Leds;
}
