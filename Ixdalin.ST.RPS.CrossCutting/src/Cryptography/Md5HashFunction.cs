/*
 * Computes MD5 with the framework provider, using one disposed instance per call, and wraps the
 * digest in a ComputedHash. The stream overload reads from the stream's current position to its
 * end.
 */
using System.IO;
using System.Security.Cryptography;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class Md5HashFunction : IHashFunction
    {
        public Algorithm Algorithm => Algorithm.Md5;

        public ComputedHash Compute(byte[] buffer)
        {
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                return new ComputedHash(this, md5.ComputeHash(buffer));
            }
        }

        public ComputedHash Compute(Stream stream)
        {
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                return new ComputedHash(this, md5.ComputeHash(stream));
            }
        }
    }
}
