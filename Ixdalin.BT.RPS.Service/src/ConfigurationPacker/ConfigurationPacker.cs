/*
 * Keeps a SHA-256 checksum inside a configuration file's own text and copies the files listed for
 * one configuration beside another. Read passes the whole text through the legacy checksum chain,
 * which reports the stored checksum and the content size and may blank characters; Content hashes
 * only what survives. UpdateChecksum strips any old element, inserts an empty one, hashes that
 * text and then writes the hash between the tags, so ValidateChecksum, reading the same text,
 * recomputes the same value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace Ixdalin.BT.RPS.Service.ConfigurationPacker
{
    /// <summary>
    /// The checksum covers the configuration text without its &lt;xmlValidation&gt; element, a
    /// confirmed-mismatch marker and the last line; it is written as its own line before the last line.
    /// </summary>
    [RegisterAs(typeof(IConfigurationPacker))]
    internal sealed class ConfigurationPacker : IConfigurationPacker
    {
        /// <summary>
        /// Matched ordinally and in full; UpdateChecksum both finds the old element and builds the
        /// new one from these exact strings.
        /// </summary>
        private const string OpenXmlValidationTag = "<xmlValidation>";
        private const string CloseXmlValidationTag = "</xmlValidation>";

        private readonly IHandler<ChecksumValidateLegacyRequest> _checksumHandler;
        private readonly IHandler<EnumerateAssetsRequest> _enumerateAssetsHandler;
        private readonly IHashCompute _hashCompute;

        public ConfigurationPacker(IEnumerable<IHandler<ChecksumValidateLegacyRequest>> checksumHandlers,
            IEnumerable<IHandler<EnumerateAssetsRequest>> enumerateAssetsHandlers, IHashCompute hashCompute)
        {
            // Each handler list is linked into a chain once; callers use only its head, through
            // ?., so without a chain a request keeps the values it was built with.
            _checksumHandler = checksumHandlers.CreateChain();
            _enumerateAssetsHandler = enumerateAssetsHandlers.CreateChain();
            _hashCompute = hashCompute;
        }

        public void UpdateChecksum(string configurationFilePath)
        {
            Encoding encoding;
            string text;
            // The reader detects the encoding from a byte order mark; CurrentEncoding is read
            // after ReadToEnd, so the file is written back in the detected encoding.
            using (var reader = new StreamReader(configurationFilePath, true))
            {
                text = reader.ReadToEnd();
                encoding = reader.CurrentEncoding;
            }

            // An old checksum line is taken out first, so the new one is computed as a reader will see it.
            var request = Read(text.ToCharArray());
            if (request.Checksum != null)
            {
                var start = text.IndexOf(OpenXmlValidationTag, StringComparison.Ordinal);
                // The removal runs from the open tag through the close tag and one following
                // newline: where the newline is "\r\n",
                // "x\r\n<xmlValidation>ab</xmlValidation>\r\ny" becomes "x\r\ny".
                var end = text.IndexOf(CloseXmlValidationTag, start, StringComparison.Ordinal) + CloseXmlValidationTag.Length;
                if (string.CompareOrdinal(text, end, Environment.NewLine, 0, Environment.NewLine.Length) == 0)
                    end += Environment.NewLine.Length;
                text = text.Remove(start, end - start);
                request = Read(text.ToCharArray());
            }

            // The element goes in empty first, so the checksum covers the text exactly as a reader sees it.
            var insertAt = request.BufferContentSize < 0 ? text.Length : request.BufferContentSize + Environment.NewLine.Length;
            // insertAt skips the measured content plus one newline, so a content size of 500 with
            // a two-character newline gives 502; a negative size puts the element at the end.
            text = text.Insert(insertAt, OpenXmlValidationTag + CloseXmlValidationTag + Environment.NewLine);
            var checksum = _hashCompute.ComputeHash(Algorithm.Sha256, Content(Read(text.ToCharArray())));
            text = text.Insert(insertAt + OpenXmlValidationTag.Length, checksum.ToString());
            File.WriteAllText(configurationFilePath, text, encoding);
        }

        public void ValidateChecksum(string configurationFilePath)
        {
            var request = Read(File.ReadAllText(configurationFilePath).ToCharArray());
            var checksum = _hashCompute.ComputeHash(Algorithm.Sha256, Content(request));
            // Letter case is ignored, so stored text differing only in case still matches; the
            // exception carries both values and the handlers' Unchecked flag.
            if (!string.Equals(checksum.ToString(), request.Checksum, StringComparison.OrdinalIgnoreCase))
            {
                throw new ValidationException($"The checksum of {configurationFilePath} does not match its content.")
                {
                    Checksum = checksum,
                    ChecksumFromFile = request.Checksum,
                    Unchecked = request.Unchecked
                };
            }
        }

        public void CopyAssets(CopyAssetsRequest request)
        {
            var enumerateRequest = new EnumerateAssetsRequest(request.SourceConfigurationFilename);
            // Without the source file, nothing is enumerated or copied and the method just
            // returns.
            if (!File.Exists(request.SourceConfigurationFilename))
            {
                enumerateRequest.Response.Result = EnumerateAssetsResponse.ResultEnum.ConfigurationFileNotFound;
                return;
            }

            _enumerateAssetsHandler?.Handle(enumerateRequest);
            // GetFullPath resolves a bare target file name against the current directory, so it
            // still yields a directory.
            var targetDirectory = Path.GetDirectoryName(Path.GetFullPath(request.TargetConfigurationFilename));
            foreach (var asset in enumerateRequest.Response.AssetFilenames)
            {
                // Meta files carry the configuration's own file name, so they follow the target's name.
                var name = asset.Name.Replace("{configurationFilename}", Path.GetFileName(request.TargetConfigurationFilename));
                var target = Path.Combine(targetDirectory, name);
                // Asset names may hold subfolders, which are created as needed; File.Copy
                // overwrites existing targets.
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(asset.FilePath, target, true);
            }
        }

        private ChecksumValidateLegacyRequest Read(char[] buffer)
        {
            // The file goes through as one chunk: the content size is the full length and
            // EndOfData is set.
            var request = new ChecksumValidateLegacyRequest { Buffer = buffer, BufferContentSize = buffer.Length, EndOfData = true };
            _checksumHandler?.Handle(request);
            return request;
        }

        private static string Content(ChecksumValidateLegacyRequest request)
        {
            // A negative size takes the whole buffer.
            var size = request.BufferContentSize < 0 ? request.Buffer.Length : request.BufferContentSize;
            // Blanked characters are left out of the checksummed text.
            return new string(request.Buffer.Take(size).Where(c => c != '\0').ToArray());
        }
    }
}
