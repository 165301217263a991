/*
 * Marker bytes: 0xFF for EndOfMessage and 0x00 for Data.
 */
using System;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
    public enum MessageEnd : byte
    {
        EndOfMessage = Byte.MaxValue,
        Data=(Byte)0
    }
}
