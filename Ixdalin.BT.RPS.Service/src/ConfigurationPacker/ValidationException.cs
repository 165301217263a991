/*
 * Exception that carries validation detail: an Unchecked flag, the computed checksum and the
 * checksum read from the file. These can be set only inside this assembly, and any code that
 * catches the exception can read both checksum values.
 */
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using System;

namespace Ixdalin.BT.RPS.Service.ConfigurationPacker
{
    public class ValidationException : Exception
    {
        public bool Unchecked { get; internal set; }
        public ComputedHash Checksum { get; internal set; }
        public string ChecksumFromFile { get; internal set; }

        public ValidationException() { }

        public ValidationException(string message) : base(message)
        {
        }

        public ValidationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
