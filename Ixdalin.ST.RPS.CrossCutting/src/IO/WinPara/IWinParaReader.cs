/*
 * Yields a readable WinPara Stream from a file name or from another stream.
 */
using System.IO;

namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara
{
    public interface IWinParaReader
    {
        Stream Read(string fileName);

        Stream Read(Stream stream);
    }
}
