namespace Ixdalin.ST.RPS.CrossCutting.IO
{
    /// <summary>
    /// Binary multiples of a byte: each step is 1024 times the one before.
    /// </summary>
    public enum ByteMultiple
    {
        Byte = 0,
        Kibibyte = 1,
        Mebibyte = 2,
        Gibibyte = 3,
        Tebibyte = 4,
        Pebibyte = 5
    }

    /// <summary>
    /// A size given in any binary multiple, read back in bytes.
    /// </summary>
    public struct ByteSize
    {
        public ByteSize(double value, ByteMultiple multiple)
        {
            double bytes = value;

            for (int i = 0; i < (int) multiple; i++)
            {
                bytes *= 1024;
            }

            Bytes = bytes;
        }

        public double Bytes { get; }

        public override string ToString() => $"{Bytes} B";
    }
}
