/*
 * Converts between integers and big-endian byte arrays independent of host byte order, and sizes
 * strings encoded as big-endian UTF-16.
 */
using System;
using System.Linq;
using System.Text;

namespace BRATEZA.PanelConfig.Common.Communication.Protocol.TransferTool
{
    static class DataTypeHelper
    {
        public static UInt16 GetUInt16(byte[] bytes, int startIndex)
        {
            // The first byte is most significant, so {0x01, 0x02} gives 0x0102 = 258; startIndex +
            // 1 must be inside the array.
            return (UInt16)((bytes[startIndex] << 8) + bytes[startIndex + 1]);
        }

        public static Int16 GetInt16(byte[] bytes, int startIndex)
        {
            // The cast wraps values above 32767, so {0xFF, 0xFE} gives 65534, which becomes -2.
            return (Int16)((bytes[startIndex] << 8) + bytes[startIndex + 1]);
        }

        public static UInt32 GetUInt32(byte[] bytes, int startIndex)
        {
            // Each byte is widened to UInt32 before shifting, so a top byte of 0xFF fills bit 31
            // without passing through signed int.
            return ((UInt32)bytes[startIndex] << 24) + ((UInt32)bytes[startIndex + 1] << 16) + ((UInt32)bytes[startIndex + 2] << 8) + bytes[startIndex + 3];
        }

        public static byte[] GetBytes(UInt16 value)
        {
            // Reversal on little-endian hosts puts the most significant byte first, matching the
            // readers above.
            return BitConverter.IsLittleEndian
? Enumerable.Reverse(BitConverter.GetBytes(value)).ToArray()
: BitConverter.GetBytes(value);
        }

        public static byte[] GetBytes(Int16 value)
        {
            return BitConverter.IsLittleEndian
? Enumerable.Reverse(BitConverter.GetBytes(value)).ToArray()
: BitConverter.GetBytes(value);
        }

        public static byte[] GetBytes(UInt64 value)
        {
            return BitConverter.IsLittleEndian
? Enumerable.Reverse(BitConverter.GetBytes(value)).ToArray()
: BitConverter.GetBytes(value);
        }

        public static int GetStringSize(string unicodeString)
        {
            // Adds a fixed 2 bytes, so "AB" gives 2 + 4 = 6, and null or empty gives 2.
            return 2 + (string.IsNullOrEmpty(unicodeString) ? 0 : Encoding.BigEndianUnicode.GetByteCount(unicodeString));
        }
    }
}
