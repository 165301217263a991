namespace Ixdalin.BT.RPS.Domain;

/// <summary>
/// Logical address of an element: its security item number and, where the element has one, its
/// sub number. Number 0 means "not configured".
/// </summary>
public readonly struct LogicalAddress
{
    public LogicalAddress(int siNumber)
        : this(siNumber, 0)
    {
    }

    public LogicalAddress(int siNumber, int subNumber)
    {
        SiNumber = siNumber;
        SubNumber = subNumber;
    }

    public int SiNumber { get; }

    public int SubNumber { get; }

    public bool IsConfigured => SiNumber != 0;

    public override string ToString() => SubNumber == 0 ? SiNumber.ToString() : $"{SiNumber}.{SubNumber}";
}
