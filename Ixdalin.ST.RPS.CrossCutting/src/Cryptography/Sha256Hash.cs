/*
 * Hash value tagged Sha256; raw bytes or hex text pass to the Hash base unchanged.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class Sha256Hash : Hash
    {
        public Sha256Hash(byte[] binaryData) : base(binaryData)
        {
        }

        public Sha256Hash(string hashData) : base(hashData)
        {
        }

        public override Algorithm Algorithm => Algorithm.Sha256;
    }
}
