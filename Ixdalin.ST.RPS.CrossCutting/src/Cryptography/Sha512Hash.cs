/*
 * Hash value tagged Sha512; raw bytes or hex text pass to the Hash base unchanged.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class Sha512Hash : Hash
    {
        public Sha512Hash(byte[] binaryData) : base(binaryData)
        {
        }

        public Sha512Hash(string hashData) : base(hashData)
        {
        }

        public override Algorithm Algorithm => Algorithm.Sha512;
    }
}
