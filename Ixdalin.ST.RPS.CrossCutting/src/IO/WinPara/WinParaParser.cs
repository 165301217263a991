namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara
{
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain;
    using Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Grammar;
    using Sprache;

    /// <summary>
    /// Reads the (decompressed) text of a WinPara file, Western European encoded, with the
    /// WinPara grammar.
    /// </summary>
    public class WinParaParser : IWinParaParser
    {
        /// <summary>
        /// The WinPara file versions this import accepts. The list of versions the import was
        /// released for is not part of this source, so none is listed.
        /// </summary>
        public static IReadOnlyCollection<string> SupportedVersions { get; } = new string[0];

        public WinParaDocument Parse(Stream configurationContent)
        {
            string text;

            using (var reader = new StreamReader(configurationContent, Encoding.GetEncoding(DecompressPar.WesternEuropeanIso), false, 4096, true))
            {
                text = reader.ReadToEnd();
            }

            try
            {
                return WinParaGrammar.Document.Parse(text);
            }
            catch (ParseException exception)
            {
                throw new WinParaException(exception.Message, WinParaException.ErrorType.FileParseError, exception);
            }
        }
    }
}
