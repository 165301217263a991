namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// Reads a physical address from its text form ("slot.loop.device.port"); a text that is no
    /// address gives <see cref="PhysicalAddress.Zero"/>.
    /// </summary>
    public static class StringToPhysicalAddressContract
    {
        public static PhysicalAddress ToPhysicalAddress(this string text)
        {
            return PhysicalAddress.TryParse(text, out var physicalAddress) ? physicalAddress : PhysicalAddress.Zero;
        }
    }
}
