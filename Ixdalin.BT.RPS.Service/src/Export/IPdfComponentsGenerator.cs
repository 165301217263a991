/*
 * Checks whether a value is handled, then writes its PDF into a stream.
 */
using System.IO;

namespace Ixdalin.BT.RPS.Service.Export
{
    public interface IPdfComponentsGenerator
    {
        bool CanHandle<T>(T objectType);

        void GeneratePdf<T>(T data, MemoryStream stream);
    }
}
