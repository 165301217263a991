using System;



namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Baud rates are kept as strings in ascending numeric order. Sort with int.Parse, because
    /// ordinal string order puts "115200" before "1200".
    /// </summary>
    public static class CMTSTypeSpeedRange
    {
        /// <summary>
        /// Default speed value for Ranges
        /// </summary>
        public const String DefaultSpeed = "9600";

        /// <summary>
        /// To be used for FAT and FACP
        /// </summary>
        public static string[] FATSpeeedRange
        {
            get
            {
                // Each get builds a fresh array, so a caller that changes it affects no other
                // caller.
                string[] speedRange = { DefaultSpeed };

                return speedRange;
            }
        }
        /// <summary>
        /// To be used for FMS
        /// </summary>
        public static string[] FMSSpeeedRange
        {
            get
            {
                string[] speedRange = { "1200", "2400", "4800", DefaultSpeed, "19200", "38400", "57600","115200" };

                return speedRange;
            }
        }

        /// <summary>
        /// To be used for FCCs
        /// </summary>
        public static string[] UGMSpeeedRange
        {
            get
            {
                string[] speedRange = { "1200", "2400", "4800", DefaultSpeed, "19200", "38400" };

                return speedRange;
            }
        }

        public static string[] OBUARTBaudRates
        {
            get
            {
                string[] speedRange = { DefaultSpeed, "19200", "57600", "115200" };

                return speedRange;
            }
        }
    }
}
