/*
 * Declares the reads a source of bits offers: whole bytes, 16- and 32-bit integers, fields of any
 * bit width, array forms of these, and strings in a code page. Each read returns its result
 * through a ref parameter.
 */
using System;

namespace Alrovik.BinaryCoder
{
    /// <summary>
    /// Access interface to any kind of source of bits
    /// </summary>
    interface IBinaryDataSource
    {
        #region Single read methods
        void ReadByte(ref byte data);
        void ReadBytes(ref byte[] data, int numberOfBytes);
        void ReadInt32(ref int data);
        void ReadUInt32(ref uint data);
        void ReadInt16(ref short data);
        void ReadUInt16(ref ushort data);
        /// <summary>
        /// Reads a field of numberOfBits bits, which need not be a multiple of eight.
        /// </summary>
        void ReadBits(ref int data, byte numberOfBits);
        void ReadBits(ref uint data, byte numberOfBits);
        #endregion

        #region Arra read methods
        /// <summary>
        /// The decoder allocates the array with numberOfElements entries before calling.
        /// </summary>
        void ReadBitsArray(ref int[] data, byte numberOfBits, int numberOfElements);
        void ReadBitsArray(ref uint[] data, byte numberOfBits, int numberOfElements);
        void ReadInt16Array(ref short[] data, int numberOfElements);
        void ReadUInt16Array(ref ushort[] data, int numberOfElements);
        void ReadInt32Array(ref int[] data, int numberOfElements);
        void ReadUInt32Array(ref uint[] data, int numberOfElements);
        #endregion

        /// <summary>
        /// The decoder passes the element count as length and the code page from GetCodePage.
        /// </summary>
        void ReadString(ref string data, int length, ushort codePage);
    }
}
