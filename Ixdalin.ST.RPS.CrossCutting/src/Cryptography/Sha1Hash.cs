/*
 * Hash value tagged Sha1, as built for certificate thumbprints; bytes or hex text pass to Hash
 * unchanged.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class Sha1Hash : Hash
    {
        public Sha1Hash(byte[] binaryData) : base(binaryData)
        {
        }

        public Sha1Hash(string hashData) : base(hashData)
        {
        }

        public override Algorithm Algorithm => Algorithm.Sha1;
    }
}
