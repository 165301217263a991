using System;
using System.Collections.ObjectModel;

namespace EOL4WTest
{
    /// <summary>
    /// Call DoCalculateLSN or DoCalculateCONV before using the getters. Until then, every result is
    /// 0.
    /// </summary>
    public class Calculator
    {
        // Settings
        private float uLoadMin;
        private byte uLoadMinBin;
        private float pLoadMax;
        private byte pLoadMaxBin;
        private float rLineMax;
        private byte rLineMaxBin;
        private float troubleLevel;
        private float iMax;
        private Collection<DeviceItem> deviceList; //All Devices User Added to Table
        private DeviceItem currConvDevice; //Currently User Selected Device
        private int numConvDevices;      //How Many Devices Added to Table
        private const float X = 1.055f; //Constant as defined in EZ-LSN-Eol Spec
        private float iLoadNom;
        private float iLoadMax;
        private float uSourceMin;
        private const float I_LSB = 5.0f;
        private const float I_EOL = 5.5f;
        private const float U_EOL = 1.0f;
        private const int MAX_CONV = 2;

        //Constructor
        public Calculator()
        {
            uLoadMin = 0.0f;
            uLoadMinBin = 0;
            pLoadMax = 0.0f;
            pLoadMaxBin = 0;
            rLineMax = 0.0f;
            rLineMaxBin = 0;
            troubleLevel = 0.0f;
            iMax = 0.0f;
            iLoadNom = 0.0f;
            iLoadMax = 0.0f;
            uSourceMin = 0.0f;
            numConvDevices = 0;
        }
        //Simple Getter Functions
        public float GetULoadMin() { return uLoadMin; }
        public float GetPLoadMax() { return pLoadMax; }
        public float GetRLineMax() { return rLineMax; }
        /// <summary>
        /// The string has a fixed width of 8 digits, so parity counting and concatenation always
        /// see 8 bits per field.
        /// </summary>
        public String GetULoadMinBin() { return Convert.ToString(uLoadMinBin, 2).PadLeft(8, '0'); }
        public String GetPLoadMaxBin() { return Convert.ToString(pLoadMaxBin, 2).PadLeft(8, '0'); }
        public String GetRLineMaxBin() { return Convert.ToString(rLineMaxBin, 2).PadLeft(8, '0'); }
        public float GetCreepIMax() { return troubleLevel; }
        public float GetIMax() { return iMax; }
        //End of Simple Getter Functions

        /*
         * FUNCTION:   DoCalculateLSN()
         * PARAMETERS: Collection of DeviceItems that User Added, source voltage
         * RETURN:     Void
         * DESCRIPTION:   This function acts as the primary entry point for external calculations
         *                regarding a user inputted LSN file
         */
        public void DoCalculateLSN(Collection<DeviceItem> i_list, float i_u_source_min)
        {
            uSourceMin = i_u_source_min;
            // The caller's collection is kept by reference, not copied.
            deviceList = i_list;
            // The order matters: trouble level, iMax and rLineMax each read fields set by the
            // lines above.
            uLoadMin = CalcULoadMin(true);
            iLoadNom = CalcILoadNom(true);
            iLoadMax = CalcILoadMax(true);
            pLoadMax = CalcPloadMax(true);
            troubleLevel = CalcTroubleLevel();
            iMax = CalcIMax();
            rLineMax = CalcRLineMax();
        }


        /*
         * FUNCTION:   DoCalculateCONV()
         * PARAMETERS: User Selected Device Item, source voltage, how many devices they wish to configure
         * RETURN:     Void
         * DESCRIPTION:   This function acts as the primary entry point for external calculations
         *                for any CONVENTIONAL devices
         */
        public void DoCalculateCONV(DeviceItem i_selectedDevice, float i_u_source_min, int numDevices)
        {
            uSourceMin = i_u_source_min;
            currConvDevice = i_selectedDevice;
            numConvDevices = numDevices;
            uLoadMin = CalcULoadMin(false);
            iLoadNom = CalcILoadNom(false);
            iLoadMax = CalcILoadMax(false);
            pLoadMax = CalcPloadMax(false);
            troubleLevel = CalcTroubleLevel();
            iMax = CalcIMax();
            rLineMax = CalcRLineMax();
            // This must run last, because it reads rLineMax, pLoadMax and uLoadMin as just
            // computed.
            CalcBinValues();
        }

        /*
         * FUNCTION:   CalcBinValues()
         * PARAMETERS: void
         * RETURN:     Void
         * DESCRIPTION: Calculates all bin values as defined in EZ-LSN-Eol Spec
         */
        void CalcBinValues()
        {
            float rLineMaxRounded = GetRLineMaxRounded();
            // The rounded value is a multiple of 0.5, so this gives an exact step count. For
            // example, 37.5 becomes 75. Because of the 100 cap the result is at most 200, which
            // fits in a byte.
            rLineMaxBin = (byte)(rLineMaxRounded / 0.5f);
            // The cast truncates, so 3.1 / 0.2 = 15.5 stores 15. pLoadMax must be below 51.2 to
            // fit in a byte.
            pLoadMaxBin = (byte)(pLoadMax / 0.2f);
            uLoadMinBin = (byte)(uLoadMin / 0.5f);
            String uLoadMinStr = GetULoadMinBin();
            uLoadMinStr += GetPLoadMaxBin();
            // Bit 6 of the uLoadMin byte is set when the rLineMax bin has an odd number of ones.
            // uLoadMinStr was taken before this, so bit 6 is not part of the bit 7 parity below.
            uLoadMinBin |= GetParity(GetRLineMaxBin(), 0x40);
            // Bit 7 is set when the 16 bits of the uLoadMin and pLoadMax bins together hold an odd
            // number of ones. uLoadMin must stay below 32 V (a bin value under 64), or its own
            // bits overlap bits 6 and 7.
            uLoadMinBin |= GetParity(uLoadMinStr, 0x80);
        }

        /*
         * FUNCTION:   GetParity()
         * PARAMETERS: A String that we are counting number of 1s of, A result we want to return if we find an odd number of '1's
         * RETURN:     A result if we find an odd number of 1s, 0 if we find an even number of 1's
         * DESCRIPTION:   Given a string we count the number of '1's, if we find an odd number we return a byte
         *                  as defined in EZ-LSN-Eol Spec
         */
        private byte GetParity(String i_binStr, byte o_result)
        {
            byte retVal = 0;
            int numOnes = 0;
            foreach (char c in i_binStr)
            {
                if (c == '1')
                {
                    numOnes++;
                }
            }
            // An odd count returns o_result, and an even count, including an empty string, returns
            // 0.
            if (numOnes % 2 != 0)
            {
                retVal = o_result;
            }
            return retVal;
        }

        public float GetRLineMaxRounded()
        {
            float rounded = 0.0f;
            // The value is truncated to hundredths, then rounded to the nearest 0.5 with ties
            // going up. For example, 12.74 gives 1274, rem 24, and rounds down to 12.5. 12.75
            // gives 1275, rem 25, and rounds up to 13.0.
            Int64 hundredths = (Int64)(rLineMax * 100.0f);
            Int64 rem = hundredths % 50;

            if ((rem >= 25))
            {
                hundredths += 50 - rem;
            }
            else if ((rem < 25))
            {
                hundredths -= rem;
            }

            rounded = (float)hundredths;
            rounded /= 100.0f;

            // The result is capped at 100 so the 0.5-step bin stays within 200.
            if (rounded > 100.0f)
            {
                rounded = 100.0f;
                return rounded;
            }
            return rounded;
        }

        /*
         * FUNCTION:   GetCreepIMaxAsLong()
         * PARAMETERS: void
         * RETURN: uint - Creepage Current Maximum
         * DESCRIPTION:   Looks pretty, but math.ceiling always returns the smallest integer greater or equal to the original argument 
         *                      example: Math.Ceiling(2.4) -> 3, Math.Ceiling(2.0) -> 2, Math.Ceiling(2.9) -> 3
         */
        public uint GetCreepIMaxAsLong()
        {
            // Convert.ToUInt32 throws OverflowException if troubleLevel is negative.
            return Convert.ToUInt32(Math.Ceiling(troubleLevel));
        }

        /*
         * FUNCTION:   CalcULoadMin()
         * PARAMETERS: bool, because we recycle this function for both LSN and CONV calculations
         * RETURN:     A Calculated Value for each load using parameters defined in EZ-LSN-Eol Spec
         * DESCRIPTION:   Calculates the biggest minimum of all devices in 'deviceList' (when doLSN = true)
         *                 or the minimum of the single selected device (when doLSN = false)
         */
        private float CalcULoadMin(bool doLSN)
        {
            float min = 0.0f;
            if (doLSN)
            {
                foreach (DeviceItem device in deviceList)
                {
                    float deviceULoadMin = device.GetULoadMin();
                    // min starts at 0, so an empty list yields 0, and negative device values never
                    // win.
                    if (deviceULoadMin > min)
                    {
                        min = deviceULoadMin;
                    }
                }
            }
            else
            {
                min = currConvDevice.GetULoadMin();
            }
            return min;
        }

        /*
         * FUNCTION:   CalcILoadNom()
         * PARAMETERS: bool, because we recycle this function for both LSN and CONV calculations
         * RETURN:     A Calculated Value for each load using parameters defined in EZ-LSN-Eol Spec
         * DESCRIPTION:   Sums nominal current of all loads in 'deviceList' (when doLSN = true)
         *                 or just multiplies nominal load of device by the number of devices (when doLSN = false)
         */
        private float CalcILoadNom(bool doLSN)
        {
            float nomSum = 0.0f;
            if (doLSN)
            {
                foreach (DeviceItem device in deviceList)
                {
                    nomSum += device.GetILoadNom();
                }
            }
            else
            {
                // numConvDevices of 0 or less gives a zero or negative current.
                nomSum = currConvDevice.GetILoadNom() * (float)numConvDevices;
            }
            return nomSum;
        }

        /*
         * FUNCTION:   CalcILoadMax()
         * PARAMETERS: bool, because we recycle this function for both LSN
         *              and CONV calculations
         * RETURN:     A Calculated Value for each load using parameters defined in
         *                  EZ-LSN-Eol Spec
         * DESCRIPTION:   CONV Hazard has maximum of 2 maxload devices per
         *                      network
         *                      This function determines if user has more than
         *                      two devices, does the proper calculation
         */
        private float CalcILoadMax(bool doLSN)
        {
            float maxSum = 0.0f;
            if (doLSN)
            {
                foreach (DeviceItem device in deviceList)
                {
                    maxSum += device.GetILoadMax();
                }
            }
            else if (numConvDevices > MAX_CONV)
            {
                // Only MAX_CONV devices are counted at their maximum current; the rest count at
                // nominal current. For example, 5 devices with max 4 and nom 1 give 4 * 2 + 3 * 1
                // = 11.
                maxSum = currConvDevice.GetILoadMax() * MAX_CONV + ((numConvDevices - MAX_CONV) *
                        currConvDevice.GetILoadNom());
            }
            else
            {
                maxSum = currConvDevice.GetILoadMax() * (float)numConvDevices;
            }
            return maxSum;
        }

        /*
         * FUNCTION:   CalcPLoadMax()
         * PARAMETERS: bool, because we recycle this function for both LSN and CONV calculations
         * RETURN:     A Calculated Value for each load using parameters defined in EZ-LSN-Eol Spec
         * DESCRIPTION:   Sums the product of max load voltage, and max load current in 'deviceList' (when doLSN = true)
         *                 or just multiplies all load products by the number of loads (when doLSN = false)
         */
        private float CalcPloadMax(bool doLSN)
        {
            float totalPLoad = 0.0f;
            if (doLSN)
            {
                foreach (DeviceItem device in deviceList)
                {
                    totalPLoad += device.GetPLoadMax();
                }
            }
            else
            {
                totalPLoad = currConvDevice.GetPLoadMax() * (float)numConvDevices;
            }
            return totalPLoad;
        }


        /*
         * FUNCTION:   CalcTroubleLevel()
         * PARAMETERS: void
         * RETURN:     A Calculated Value for each load using parameters defined in EZ-LSN-Eol Spec
         * DESCRIPTION:   Calculates Creepage value
         */
        private float CalcTroubleLevel()
        {
            // The result is rounded up to a multiple of 12.5. For example, with iLoadMax = 20:
            // 1.055 * 25.5 = 26.90, and 26.90 / 12.5 = 2.15, which rounds up to 3. The result is
            // 37.5.
            return (float)((Math.Ceiling((X * (iLoadMax + I_EOL) / 12.5)) * 12.5));
        }

        /*
         * FUNCTION:   CalcIMax()
         * PARAMETERS: void
         * RETURN:     A Calculated Value for each load using parameters defined in EZ-LSN-Eol Spec
         * DESCRIPTION:   Calculates Maximum Current Value by Adding Creepage Current w/ Largest Load Current
         */
        private float CalcIMax()
        {
            // This reads troubleLevel, so CalcTroubleLevel must run first. For example, with
            // troubleLevel 37.5, iLoadMax 20 and iLoadNom 10: 39.56 + 20 - 10 + 5 = 54.56.
            return troubleLevel * X + iLoadMax - iLoadNom + 5.0f;
        }

        /*
         * FUNCTION:   CalcRLineMax()
         * PARAMETERS: void
         * RETURN:     A Calculated Value for each load using parameters defined in EZ-LSN-Eol Spec
         * DESCRIPTION:   Calculates Maximum Line Resistance by subtracting Min Load Voltage from Source Voltage
         *                          Dividing by Maximum Value
         */
        private float CalcRLineMax()
        {
            // iMax is scaled down by 1000 so that volts divided by this value give ohms.
            float tempMax = iMax / 1000.0f;
            // For example, with a 30 V source, uLoadMin 15 and iMax 54.56, the result is 14 /
            // 0.05456 ≈ 256.6. If iMax is zero, float division gives infinity instead of throwing.
            return (uSourceMin - uLoadMin - 1.0f) / (tempMax);
        }
    }
}
