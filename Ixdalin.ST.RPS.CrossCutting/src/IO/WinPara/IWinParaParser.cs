/*
 * Parses a WinPara configuration stream into a WinParaDocument.
 */
using System.IO;
using Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain;

namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara
{
    public interface IWinParaParser
    {
        WinParaDocument Parse(Stream configurationContent);
    }
}
