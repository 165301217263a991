
namespace BRATEZA.UTIL
{
    public class CRC16
    {
        static private ushort[] oTable = new ushort[256];
        const ushort iPolynomial = 0xA001;

        /// <summary>
        /// Private constructor so that the class cannot be instantiated or derived from
        /// </summary>
        private CRC16()
        {
            InitTable();
        }

        /// <summary>
        /// Populate the look up array
        /// </summary>
        static private void InitTable()
        {
            //for each possible value of a byte
            for (ushort dividend = 0; dividend < oTable.Length; dividend++)
            {
                ushort currByte = 0;
                // crc holds the byte being shifted out bit by bit; currByte starts at 0, so entry
                // 0 is always 0.
                ushort crc = dividend;
                //for each bit in that value
                for (byte bitCouner = 0; bitCouner < 8; bitCouner++)
                {
                    // Testing the low bit and shifting right processes bits least-significant
                    // first.
                    if (((currByte ^ crc) & 0x0001) != 0)
                    {
                        currByte = (ushort)((currByte >> 1) ^ iPolynomial);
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
        /// <returns>The checksum for the bytes. Represents the CRC16 reversed.</returns>
        static public ushort GetCRCChecksum(byte[] bytes)
        {
            // Starts at 0 with no final XOR, so an empty array returns 0 and leading zero bytes
            // leave the result at 0.
            ushort checksum = 0;

            // The table is rebuilt on every call, so results never depend on the constructor
            // having run.
            InitTable();

            // A null array throws NullReferenceException here.
            for (int i = 0; i < bytes.Length; i++)
            {
                // The cast keeps only the low 8 bits, so the index is always 0 to 255 and within
                // oTable.
                byte dividend = (byte)(checksum ^ bytes[i]);
                checksum = (ushort)((checksum >> 8) ^ oTable[dividend]);
            }

            return checksum;
        }
    }
}
