/*
 * Small unit checks of cross-cutting helpers. They cover hash digests for four algorithms, the
 * case conversion behind flag switch names, and the WinPara reader, fed a compressed file built
 * byte by byte in the test. They also cover a priority-ordered handler chain and a unanimous vote.
 * Each test builds its own inputs, and the one temporary file is deleted in a finally block.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using Ixdalin.ST.RPS.CrossCutting.IO.WinPara;
using Ixdalin.ST.RPS.CrossCutting.Voter;
using Xunit;

namespace CrossCutting.Tests
{
    public class CrossCuttingTests
    {
        /// <summary>
        /// The expected values are the well-known check digests for these inputs, written as
        /// lowercase hex by AsString.
        /// </summary>
        [Theory]
        [InlineData(Algorithm.Sha256, "abc", "ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad")]
        [InlineData(Algorithm.Md5, "abc", "900150983cd24fb0d6963f7d28e17f72")]
        [InlineData(Algorithm.Crc32, "123456789", "cbf43926")]
        [InlineData(Algorithm.Crc16, "123456789", "bb3d")]
        public void HashGivesKnownDigest(Algorithm algorithm, string input, string digest)
        {
            Assert.Equal(digest, new HashCompute().ComputeHash(algorithm, input).AsString());
        }

        /// <summary>
        /// The environment-flag switches: "--" plus the class name in kebab case on the command
        /// line, the class name in snake case as environment variable.
        /// </summary>
        [Theory]
        [InlineData("LegacyUIFeatureFlag", '-', "legacy-ui-feature-flag")]
        public void FlagSwitchNames(string className, char separator, string expected)
        {
            // The acronym "UI" stays one word: "LegacyUIFeatureFlag" becomes
            // "legacy-ui-feature-flag", not "u-i".
            Assert.Equal(expected, className.ToSnakeCase(separator));
        }

        [Fact]
        public void WinParaFileIsDecompressedAndParsed()
        {
            string text = "DateiBeschreibung\r\n{\r\n  version \"1.0\"\r\n  dateiname x.par\r\n}\r\n";
            // The plain text is encoded with the same encoding the decompressor uses, so the
            // comparison below is byte for byte.
            byte[] plain = Encoding.GetEncoding(DecompressPar.WesternEuropeanIso).GetBytes(text);
            // One block of items: literal bytes, then "ABC" and a back reference that copies six
            // bytes from three back ("ABCABCABC"); a control word before every 16 items marks the
            // back references. Then the closing zero-length block.
            var items = plain.Concat(Encoding.ASCII.GetBytes("ABC")).Select(b => new[] { b }).ToList();
            // The only two-byte item, so it is the only one whose flag bit is set.
            items.Add(new byte[] { 0x60, 0x00 });
            // The file starts with the "CPPAR" header, then a two-byte block length, the block
            // itself and a two-byte zero terminator.
            var file = new List<byte>(Encoding.ASCII.GetBytes("CPPAR"));
            var block = new List<byte>();
            for (int i = 0; i < items.Count; i += 16)
            {
                var group = items.Skip(i).Take(16).ToList();
                // Item j of a group sets bit 15 - j when it is two bytes long; for example, a back
                // reference as the group's first item gives 0x8000.
                int flags = group.Select((item, j) => item.Length == 2 ? 1 << (15 - j) : 0).Sum();
                // BitConverter writes in machine byte order, which is little-endian on the usual
                // platforms.
                block.AddRange(System.BitConverter.GetBytes((ushort) flags));
                group.ForEach(block.AddRange);
            }

            file.AddRange(System.BitConverter.GetBytes((ushort) block.Count));
            file.AddRange(block);
            file.AddRange(new byte[] { 0, 0 });

            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, file.ToArray());
            try
            {
                Stream content = new WinParaReader().Read(path);
                // The decoded stream is read back with the Western European encoding and must
                // equal the text plus the expanded "ABCABCABC".
                string decompressed = new StreamReader(content, Encoding.GetEncoding(DecompressPar.WesternEuropeanIso)).ReadToEnd();
                Assert.Equal(text + "ABCABCABC", decompressed);

                // The parser gets the uncompressed bytes directly, so the parse check does not
                // depend on the reader.
                var document = new WinParaParser().Parse(new MemoryStream(plain));
                Assert.Equal("1.0", new WinParaAccount(document).Version);
            }
            finally
            {
                File.Delete(path);
            }
        }

        private class Request
        {
            public List<string> Calls { get; } = new List<string>();
        }

        /// <summary>
        /// Each handler records its name, then passes the request to the next one through
        /// base.Handle.
        /// </summary>
        private class NamedHandler : HandlerPriority<Request>
        {
            private readonly string _name;
            private readonly int _priority;

            public NamedHandler(string name, int priority)
            {
                _name = name;
                _priority = priority;
            }

            public override int Priority => _priority;

            public override void Handle(Request request)
            {
                request.Calls.Add(_name);
                base.Handle(request);
            }
        }

        [Fact]
        public void HandlerChainRunsInPriorityOrder()
        {
            var handlers = new IHandlerPriority<Request>[] { new NamedHandler("low", 1), new NamedHandler("high", 5), new NamedHandler("mid", 3) };
            var request = new Request();

            // CreateChain orders by descending Priority, so 5, 3 and 1 give high, mid and low.
            handlers.CreateChain().Handle(request);

            Assert.Equal(new[] { "high", "mid", "low" }, request.Calls);
        }

        [Fact]
        public void A_denying_vote_keeps_a_unanimous_decision_from_being_granted()
        {
            var decision = new Decision(DecisionStrategy.Unanimous);
            decision.Vote(true);
            decision.Vote(false);

            // One false vote is enough for a unanimous decision to be denied, even after a true
            // vote.
            Assert.False(decision.Granted());
        }
    }
}
