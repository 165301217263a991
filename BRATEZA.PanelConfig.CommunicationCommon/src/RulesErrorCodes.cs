using System;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
    public enum RulesErrorCodes
    {
        /// <summary>
        /// Rule errors are negative, so any non-negative result means no rule failed.
        /// </summary>
        WriteMode = Int32.MinValue,//mando a escribir sin abrir en escritura
        OffsetError =-10
    }
}
