namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara
{
    using System;
    using System.IO;

    /// <summary>
    /// Gives the plain text of a WinPara file: a compressed file ("CPPAR" followed by the
    /// blocks) is decompressed, any other is copied as it is.
    /// </summary>
    public class WinParaReader : IWinParaReader
    {
        public const long DecompressTimeoutMs = 10000;

        public static readonly long MaxStreamSize = (long) 64.Mebibytes().Bytes;

        public Stream Read(string fileName)
        {
            try
            {
                using (var stream = File.OpenRead(fileName))
                {
                    return Read(stream);
                }
            }
            catch (IOException exception)
            {
                throw new WinParaException(exception.Message, WinParaException.ErrorType.FileReadError, exception);
            }
        }

        public Stream Read(Stream stream)
        {
            var output = new MemoryStream();

            // IsCompressed leaves the stream just after the five header bytes, where the blocks start.
            if (stream.Length >= 5 && DecompressPar.IsCompressed(stream))
            {
                DecompressPar.Decompress(stream, output, DecompressTimeoutMs, MaxStreamSize);
            }
            else
            {
                stream.Position = 0;
                stream.CopyTo(output);
            }

            output.Position = 0;
            return output;
        }
    }
}
