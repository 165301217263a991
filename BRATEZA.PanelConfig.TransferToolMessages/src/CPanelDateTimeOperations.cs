using System;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    /// <summary>
    /// class holds all common data related to panel 
    /// </summary>
    public class CPanelDateTimeOperations
    {
        //..................common for all panels
        /// <summary>
        /// Returns DateTime Now to be send to the panel.. 
        /// </summary>
        public static DateTime Now
        {
            get
            {
                // The panel is given universal time, so the value does not depend on the PC's
                // local time zone or daylight saving.
                DateTime currDateTime = DateTime.Now.ToUniversalTime();
                currDateTime = currDateTime.Subtract(CMessageRules.m_oBaseTimeSpan);
                return currDateTime;
            }
        }

        /// <summary>
        /// Returns Now TimeTicks to be send to the panel.. 
        /// </summary>
        public static UInt32 Now_Ticks
        {
            get
            {
                DateTime curr_dt = CPanelDateTimeOperations.Now;
                TimeSpan ts = new TimeSpan(curr_dt.Ticks);
                // Counts whole seconds from DateTime.MinValue to the value returned by Now. The
                // cast to UInt32 drops the fractional second.
                return (UInt32)(ts.TotalSeconds);
            }
        }

    }

}
