/*
 * An exception carrying an ErrorType code for failures in reading, parsing or decompressing data,
 * plus a settable Panel string for context.
 */
using System;

namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara
{
    public class WinParaException : Exception
    {
        public WinParaException()
        {
        }

        /// <summary>
        /// Message is the default Exception text, and the parameterless constructor leaves Error at
        /// Unknown, the enum's zero value.
        /// </summary>
        public WinParaException(ErrorType error) : this()

        {
            Error = error;
        }

        public WinParaException(string message, ErrorType error) : base(message)
        {
            Error = error;
        }

        public WinParaException(string message, ErrorType error, Exception innerException) : base(message,
            innerException)
        {
            Error = error;
        }

        public ErrorType Error { get; }

        /// <summary>
        /// Panel can be set after construction, unlike Error, which only constructors assign.
        /// </summary>
        public string Panel { get; set; }

        public enum ErrorType
        {
            Unknown,
            BufferLimitExceeded,
            BusMapError,
            DecompressionError,
            FileParseError,
            FileDecompressTimeOut,
            FileReadError,
            InvalidWinParaFile,
            InvalidWinParaFireFile,
            InvalidWinParaVersion,
            InvalidTopology,
            InvalidConnectionPointValue,
            UnsupportedPanel
        }
    }
}
