/*
 * A serializable exception that builds its messages from a fixed prefix, joining the caller's text
 * after a colon using invariant formatting.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Globalization;

namespace HistoryTransformer
{
    [System.Serializable]
    public sealed class TransformerException : Exception, ISerializable
    {
        private const string text = "An error occurred during history transformation process";

        public TransformerException() : base(text)
        { }

        /// <summary>
        /// A text of "bad node" yields the prefix, then ": bad node".
        /// </summary>
        public TransformerException(string exceptionText) : base(string.Format(NumberFormatInfo.InvariantInfo, "{0}: {1}", text, exceptionText))
        { }

        /// <summary>
        /// Deserialization looks this constructor up by its signature, so it stays even though no
        /// code calls it.
        /// </summary>
        private TransformerException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        public TransformerException(string exceptionText, Exception innerException) : base(string.Format(NumberFormatInfo.InvariantInfo, "{0}: {1}", text, exceptionText), innerException)
        { }

        public override string Message
        { get { return base.Message; } }

        /// <summary>
        /// Callers must hold serialization-formatter permission; the base then writes the
        /// exception's state.
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        { base.GetObjectData(info, context); }
    }
}
