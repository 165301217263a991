namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public enum Algorithm
    {
        /// <summary>
        /// Used as the fallback for hashes whose algorithm is not known.
        /// </summary>
        Unknown,
        Sha256,
        Sha384,
        Sha512,
        Md5,
        Crc32,
        Crc16,
        /// <summary>
        /// The name the configuration tree controller (017) uses for Crc16.
        /// </summary>
        CRC16 = Crc16,
        Sha1
    }
}
