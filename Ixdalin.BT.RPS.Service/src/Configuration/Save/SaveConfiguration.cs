/*
 * Runs a save request through a chain built from every registered save handler. It then treats a
 * missing output file, or one under 100 bytes, as no handler having succeeded. TrySave wraps Save,
 * logs any exception at error level and returns false.
 */
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using Ixdalin.ST.RPS.CrossCutting.Log;
using System;
using System.Collections.Generic;
using System.IO;

namespace Ixdalin.BT.RPS.Service.Configuration.Save
{
    [RegisterAs(typeof(ISaveConfiguration))]
    internal class SaveConfiguration : ISaveConfiguration
    {
        /// <summary>
        /// The size check rejects a file shorter than this, so a 99-byte file throws and a 100-byte
        /// file passes.
        /// </summary>
        private const int ConfigurationFileMinimumSizeBytes = 100;
        private readonly ISaveConfigurationHandler _handler;
        private readonly ILogger _logger;

        public SaveConfiguration(IEnumerable<ISaveConfigurationHandler> handlers, ILogger logger)
        {
            // The chain is built once; if the result is not an ISaveConfigurationHandler, _handler
            // stays null and every Save throws NoHandlerFoundException.
            _handler = handlers.CreateChain() as ISaveConfigurationHandler;
            _logger = logger;
        }

        public void Save(Action<SaveConfigurationRequest> request)
        {
            var saveRequest = new SaveConfigurationRequest();
            // With no callback, FilePath stays null, and the FileInfo constructor then throws
            // ArgumentNullException.
            if (request != null)
            {
                request(saveRequest);
            }

            (_handler ?? throw new NoHandlerFoundException()).Handle(saveRequest);
            var fileInfo = new FileInfo(saveRequest.FilePath);
            if (!fileInfo.Exists
                || fileInfo.Length < ConfigurationFileMinimumSizeBytes)
            {
                throw new NoSuitableHandlerFoundException();
            }
        }

        /// <summary>
        /// Exceptions thrown by the caller's callback are caught and logged here as well.
        /// </summary>
        public bool TrySave(Action<SaveConfigurationRequest> request)
        {
            try
            {
                Save(request);
                return true;
            }
            catch (Exception exc)
            {
                exc.WithLog(_logger, LogLevel.Error);
            }

            return false;
        }
    }

    public sealed class SaveConfigurationRequest
    {
        public string FilePath { get; set; }
    }
}
