/*
 * A single mask, 0x7F, the complement of the continue bit, keeping the low seven bits.
 */
namespace BRATEZA.PanelConfig.CommunicationCommon
{
    public enum MaskValues_StatusType : byte
    {
        GetStatusType = unchecked((byte)~(byte)MaskValues_ContinueFlag.GetContinueFlag)
       
    }
}
