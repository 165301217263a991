/*
 * Writes PDF content held in a MemoryStream under a given file name.
 */
using System.IO;

namespace Ixdalin.ST.RPS.CrossCutting.IO.Pdf
{
    public interface IPdfWriter
    {
        void Write(string fileName, MemoryStream stream);
    }
}
