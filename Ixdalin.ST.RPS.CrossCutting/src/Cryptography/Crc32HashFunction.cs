/*
 * Table-driven CRC-32 with seed 0xffffffff and a final bit inversion, usable as an IHashFunction
 * or through the static Checksum helpers. The polynomial constructor builds a 256-entry table. The
 * array path goes through CalculateChecksum, and the stream path repeats the same loop inline, so
 * both give the same value. The static helpers reuse the table of one shared default-polynomial
 * instance.
 */
using System.IO;
using System.Linq;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class Crc32HashFunction : IHashFunction
    {
        private static readonly Crc32HashFunction Crc32HashFunctionInstance =
            new Crc32HashFunction(PolynomialDefault);

        private const uint PolynomialDefault = 0xedb88320;

        private readonly uint[] _table;

        public Crc32HashFunction() : this(PolynomialDefault)
        {
        }

        public Crc32HashFunction(uint polynomial)
        {
            _table = Enumerable.Range(0, 256).Select(tableIndex =>
            {
                var crc = (uint) tableIndex;

                for (var i = 0; i < 8; ++i)
                {
                    crc = ((crc & 1) != 0)
                        ? (polynomial ^ (crc >> 1))
                        : (crc >> 1);
                }

                return crc;
            }).ToArray();
        }

        public Algorithm Algorithm => Algorithm.Crc32;

        public ComputedHash Compute(byte[] buffer) =>
            new ComputedHash(this, CalculateChecksum(_table, buffer));

        public ComputedHash Compute(Stream stream)
        {
            const uint Seed = 0xffffffff;

            var crc = Seed;
            int bufferByte;

            while ((bufferByte = stream.ReadByte()) > -1)
            {
                var currentByte = (byte) bufferByte;
                crc = (crc >> 8) ^ _table[(byte) ((crc & 0xff) ^ currentByte)];
            }

            return new ComputedHash(this, ~crc);
        }

        /// <summary>
        ///     Takes a byte Array and does a CRC32 checksum on the content.
        /// </summary>
        /// <param name="byteArray">The buffer.</param>
        /// <returns>The hash (crc32 checksum) of that bytearray.</returns>
        private static uint CalculateChecksum(uint[] lookUpTable, byte[] byteArray, uint carryCrc = 0)
        {
            const uint seed = 0xffffffff;

            // XORing the seed with carryCrc undoes the final inversion of an earlier result, so
            // Checksum(b, Checksum(a)) equals the checksum of a followed by b. With an empty array
            // the carry comes back unchanged; with no carry and no bytes the result is 0.
            var crc = seed ^ carryCrc;
            foreach (var currentByte in byteArray)
            {
                crc = (crc >> 8) ^ lookUpTable[(byte) ((crc & 0xff) ^ currentByte)];
            }

            return ~crc;
        }

        public static uint Checksum(byte[] bytes) =>
            CalculateChecksum(Crc32HashFunctionInstance._table, bytes);

        public static uint Checksum(byte[] bytes, uint checksumChain) =>
            CalculateChecksum(Crc32HashFunctionInstance._table, bytes, checksumChain);
    }
}
