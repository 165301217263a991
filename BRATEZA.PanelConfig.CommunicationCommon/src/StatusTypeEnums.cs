/*
 * Reserved status bytes: 0xFF for NOT_A_REPLY and 0xFE for NOT_AN_ERROR.
 */
namespace BRATEZA.PanelConfig.CommunicationCommon
{
    /// <summary>
    /// status types
    /// </summary>
    public enum StatusTypeEnums : byte
    {
         NOT_A_REPLY = (byte)0xFF,
         NOT_AN_ERROR=(byte)0xFE
    }
}
