/*
 * Saves a memory stream's contents to a file, logging and rethrowing any failure.
 */
using System;
using System.IO;
using System.Linq;
using Ixdalin.ST.RPS.CrossCutting.Log;

namespace Ixdalin.ST.RPS.CrossCutting.IO.Pdf
{
    public class PdfWriter : IPdfWriter
    {
        private readonly ILogger _logger;
        public PdfWriter(ILogger logger)
        {
            _logger = logger;
        }
        public void Write(string fileName, MemoryStream stream)
        {
            try
            {
                // ToArray copies the stream's whole contents regardless of Position; WriteAllBytes
                // creates or overwrites the file.
                File.WriteAllBytes(fileName, stream.ToArray());
            }
            catch(Exception ex)
            {
                _logger.Error(ex, "PDF write opertation failed");
                // Rethrows keeping the stack trace, so callers still see the failure.
                throw;
            }
            
        }
    }
}
