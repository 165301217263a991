/*
 * Picks, in the order the container supplies them, the first handler whose CanHandle accepts the
 * file name, and passes it the data with the target file and the static type's name. A null
 * handler list counts as empty, so every export then throws NoSuitableHandlerFoundException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace Ixdalin.BT.RPS.Service.Export
{
    /// <summary>
    /// Hands the data to the first export handler that takes the file's format.
    /// </summary>
    [RegisterAs(typeof(IExport))]
    internal sealed class Export : IExport
    {
        private readonly IExportHandler[] _handlers;

        public Export(IEnumerable<IExportHandler> handlers)
        {
            _handlers = handlers?.ToArray() ?? Array.Empty<IExportHandler>();
        }

        void IExport.Export<T>(string fileName, T data)
        {
            var handler = _handlers.FirstOrDefault(h => h.CanHandle(fileName)) ?? throw new NoSuitableHandlerFoundException();
            handler.ExportData(data, new ExportConfig { TargetFile = fileName, ObjectType = typeof(T).Name });
        }
    }
}
