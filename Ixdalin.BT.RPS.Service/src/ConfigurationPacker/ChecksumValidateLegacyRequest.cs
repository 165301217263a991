namespace Ixdalin.BT.RPS.Service.ConfigurationPacker
{
    /// <summary>
    /// A chunk of configuration text passed through the legacy checksum handlers, which take the
    /// stored checksum out of it and blank what the checksum does not cover.
    /// </summary>
    public sealed class ChecksumValidateLegacyRequest
    {
        public char[] Buffer { get; set; }

        public int BufferContentSize { get; set; }

        public bool EndOfData { get; set; }

        public string Checksum { get; set; }

        public bool Unchecked { get; set; }
    }
}
