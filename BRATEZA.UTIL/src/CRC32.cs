using System;

namespace BRATEZA.UTIL
{
    public class CRC32
    {
        /// <summary>
        /// Entries are stored as 64-bit values but only ever use the low 32 bits, since right
        /// shifts and the 32-bit polynomial never set higher bits.
        /// </summary>
        static private UInt64[] oTable = new UInt64[256];
        const UInt64 iPolynomial = 0xEDB88320;

        /// <summary>
        /// Private constructor so that the class cannot be instantiated or derived from
        /// </summary>
        private CRC32()
        {
            InitTable();
        }

        /// <summary>
        /// Populate the look up array
        /// </summary>
        static private void InitTable()
        {
            //for each possible value of a byte
            for (UInt32 dividend = 0; dividend < oTable.Length; dividend++)
            {
                UInt64 currByte = 0;
                // Entry 0 is always 0 because no bit ever triggers the polynomial XOR.
                UInt64 crc = dividend;
                //for each bit in that value
                for (byte bitCouner = 0; bitCouner < 8; bitCouner++)
                {
                    if (((currByte ^ crc) & 0x0001) != 0)
                    {
                        currByte = (currByte >> 1) ^ iPolynomial;
                    }
                    else
                    {
                        currByte >>= 1;
                    }
                    crc >>= 1;
                }
                oTable[dividend] = currByte;
            }
        }

        /// <summary>
        /// Calculates the CRCChecksum of an array of bytes
        /// </summary>
        /// <param name="bytes">The bytes to calculate the checksum.</param>
        /// <returns>The checksum for the bytes. Represents the CRC32 reversed.</returns>
        static public UInt64 GetCRCChecksum(byte[] bytes)
        {
            // Starts at 0 with no final XOR, so an empty array returns 0 and leading zero bytes
            // leave the result at 0.
            UInt64 checksum = 0;

            // The table is rebuilt on every call, so results never depend on the constructor
            // having run.
            InitTable();

            // A null array throws NullReferenceException here.
            for (int i = 0; i < bytes.Length; i++)
            {
                // The cast keeps only the low 8 bits, so the index is always 0 to 255 and within
                // oTable.
                byte dividend = (byte)(checksum ^ bytes[i]);
                checksum = (checksum >> 8) ^ oTable[dividend];
            }

            return checksum;
        }
    }
}
