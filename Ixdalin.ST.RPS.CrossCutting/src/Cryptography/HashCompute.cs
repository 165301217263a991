using System;
using System.IO;
using System.Text;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    /// <summary>
    /// Computes a hash with the hash function of the chosen algorithm; texts are hashed as UTF-8
    /// unless an encoding is given.
    /// </summary>
    public class HashCompute : IHashCompute
    {
        public ComputedHash ComputeHash(Algorithm algorithm, byte[] buffer) => GetFunction(algorithm).Compute(buffer);

        public ComputedHash ComputeHash(Algorithm algorithm, Stream stream) => GetFunction(algorithm).Compute(stream);

        public ComputedHash ComputeHash(Algorithm algorithm, string input) => ComputeHash(algorithm, input, Encoding.UTF8);

        public ComputedHash ComputeHash(Algorithm algorithm, string input, Encoding encoding) =>
            ComputeHash(algorithm, encoding.GetBytes(input ?? string.Empty));

        /// <summary>
        /// Hashes the text form of the given hash followed by the input, with the same algorithm.
        /// </summary>
        public ComputedHash Chain(ComputedHash hash, string input) => ComputeHash(hash.Algorithm, hash.AsString() + input);

        private static IHashFunction GetFunction(Algorithm algorithm)
        {
            switch (algorithm)
            {
                case Algorithm.Sha256:
                    return new Sha256HashFunction();
                case Algorithm.Sha384:
                    return new Sha384HashFunction();
                case Algorithm.Sha512:
                    return new Sha512HashFunction();
                case Algorithm.Md5:
                    return new Md5HashFunction();
                case Algorithm.Crc32:
                    return new Crc32HashFunction();
                case Algorithm.Crc16:
                    return new Crc16HashFunction();
                default:
                    throw new NotSupportedException($"No hash function for {algorithm}.");
            }
        }
    }
}
