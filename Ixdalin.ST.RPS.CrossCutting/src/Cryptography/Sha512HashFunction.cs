/*
 * Computes SHA-512 with a new managed provider per call and wraps the 64-byte digest in a
 * ComputedHash tagged by this function.
 */
using System.IO;
using System.Security.Cryptography;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class Sha512HashFunction : IHashFunction
    {
        public Algorithm Algorithm => Algorithm.Sha512;

        public ComputedHash Compute(byte[] buffer) => new ComputedHash(this, new SHA512Managed().ComputeHash(buffer));

        public ComputedHash Compute(Stream stream) => new ComputedHash(this, new SHA512Managed().ComputeHash(stream));
    }
}
