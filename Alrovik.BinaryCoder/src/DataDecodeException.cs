using System;
using System.Globalization;

using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Alrovik.BinaryCoder
{
    /// <summary>
    /// This exception is thrown when a decoding error is encountered in BinaryCoder.
    /// The most usual cause of such an exception is because the input data is corrupt
    /// </summary>    
    [Serializable]
    public sealed class DataDecodeException : Exception, ISerializable
    {
        public DataDecodeException()
            : base(s_defaultMessage) { }

        /// <summary>
        /// Gives "Default : text", e.g. "Default" and "bad tag" give "Default : bad tag". The
        /// invariant format info affects nothing here, since only strings are formatted.
        /// </summary>
        public DataDecodeException(String exceptionText)
            : base(String.Format(NumberFormatInfo.InvariantInfo, "{0} : {1}", s_defaultMessage, exceptionText)) { }

        //Used for deserialization
        private DataDecodeException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        public DataDecodeException(String exceptionText, Exception innerException)
            : base(String.Format(NumberFormatInfo.InvariantInfo, "{0} : {1}", s_defaultMessage, exceptionText), innerException) { }

        public override String Message
        {
            get
            {
                return base.Message;
            }
        }

        /// <summary>
        /// Callers need formatter permission. Nothing beyond the base state is written, so the
        /// stored message comes back in the language used when it was thrown.
        /// </summary>
        [SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Read once, when the type initializes. Every message starts with this text, so a decode
        /// failure can be told apart from a stream access failure.
        /// </summary>
        private static readonly String s_defaultMessage = ResourceProvider.GetString("DATA_DECODE_EXCEPTION");
    }
}
