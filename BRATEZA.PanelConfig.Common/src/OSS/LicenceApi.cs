/*
 * Reads a licence text file into one string after checking that it exists and is no larger than
 * 524,288 bytes (512 KiB), and defines a record that pairs a licence name with its path, file and
 * a deferred text getter. ReadLicenceText always runs ValidateLicenceFile first, so its exceptions
 * reach the caller before the file is opened.
 */
using System;
using System.IO;
using System.Text;

namespace BRATEZA.PanelConfig.Common.OSS
{
    public sealed class OssLicenseInfo
    {
        public string Name { get; set; }
        public Func<string> Text { get; set; }
        public string FilePath { get; set; }
        public FileInfo File { get; set; }

        /// <summary>
        /// Returns only the name, so a list of these objects shows licence names.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }

    public class LicenceApi : ILicenceApi
    {
        private const int MAX_LICENCE_FILE_SIZE_BYTES = 524_288;

        public string ReadLicenceText(string filename)
        {
            var file = ValidateLicenceFile(filename);

            var sb = new StringBuilder();

            using (TextReader tr = new StreamReader(file.OpenRead(), Encoding.Default))
            {
                while (true)
                {
                    var rl = tr.ReadLine();
                    if (rl == null)
                    {
                        break;
                    }
                    // Lines are re-joined with AppendLine, so every line ending becomes
                    // Environment.NewLine and the result ends with one even if the file did not.
                    sb.AppendLine(rl);
                }

                return sb.ToString();
            }
        }

        public static FileInfo ValidateLicenceFile(string filename)
        {
            FileInfo file = new FileInfo(filename);
            if (file.Exists == false)
            {
                throw new IOException("Missing licence file from disk `" + filename + "`");
            }
            if (file.Length > MAX_LICENCE_FILE_SIZE_BYTES)
            {
                // Integer division: a 600,000-byte file is reported as 585.
                throw new InvalidOperationException(string.Format("File size to big {0:N0}Kb > 512Kb", file.Length / 1024));
            }

            return file;
        }
    }
}
