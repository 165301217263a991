/*
 * Exports a recordable object as a PDF file, using the first registered component generator that
 * accepts the object. That generator renders into an in-memory stream, and the PDF writer then
 * saves the stream to the configured target file. If no generator accepts the object, an error is
 * logged and InvalidOperationException is thrown.
 */
namespace Ixdalin.BT.RPS.Service.Export
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using ST.RPS.CrossCutting.IO.Pdf;
    using ST.RPS.CrossCutting.Log;

    public class PdfExportHandler : IExportHandler
    {
        private readonly IPdfWriter _pdfWriter;
        private readonly ILogger _logger;
        private readonly IPdfComponentsGenerator[] _pdfComponentsGenerators;

        private string Format => "pdf";

        public PdfExportHandler(ILogger logger, IPdfWriter pdfWriter,
            IEnumerable<IPdfComponentsGenerator> pdfComponentsGenerator)
        {
            // A null generator sequence becomes an empty array, so ExportData then always ends in
            // the not-found error.
            this._pdfComponentsGenerators = pdfComponentsGenerator?.ToArray() ?? Array.Empty<IPdfComponentsGenerator>();
            this._pdfWriter = pdfWriter;
            this._logger = logger;
        }

        /// <summary>
        /// The check compares the end of the name and is case-sensitive: "out.pdf" matches,
        /// "out.PDF" does not.
        /// </summary>
        public bool CanHandle(string filename) => filename.EndsWith("." + Format);

        public void ExportData<T>(T exportDataObject, ExportConfig config) where T : Domain.IRecordable
        {
            using (var pdfStream = new MemoryStream())
            {
                foreach (var pdf in _pdfComponentsGenerators)
                {
                    if (pdf.CanHandle(exportDataObject))
                    {
                        pdf.GeneratePdf(exportDataObject, pdfStream);
                        _pdfWriter.Write(config.TargetFile, pdfStream);
                        // Returning here skips the error below, and later generators are never
                        // tried.
                        return;
                    }
                }
            }

            _logger.Error("Error searching for PDF generator in ExportData");
            throw new InvalidOperationException("No Pdf generator found.");
        }
    }
}
