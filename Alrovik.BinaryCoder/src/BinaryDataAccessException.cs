/*
 * Defines the exception for IO errors on the underlying stream, whose message begins with a
 * localized default text looked up by resource key. The text constructors append caller detail
 * after " : ", while the private serialization constructor and GetObjectData hand state to the
 * base Exception so the type can round-trip through a formatter.
 */
using System;
using System.Globalization;

using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Alrovik.BinaryCoder
{
    /// <summary>
    /// This exception is thrown when an IO operation on the underlying 
    /// BinaryStream causes an error
    /// </summary>
    [Serializable]
    public sealed class BinaryDataAccessException : Exception, ISerializable
    {
        public BinaryDataAccessException()
            : base(s_defaultMessage) { }

        /// <summary>
        /// Formats with the invariant culture, so detail "disk full" yields "&lt;default&gt; : disk
        /// full".
        /// </summary>
        public BinaryDataAccessException(String exceptionText)
            : base(String.Format(NumberFormatInfo.InvariantInfo, "{0} : {1}", s_defaultMessage, exceptionText)) { }

        //Used for deserialization
        private BinaryDataAccessException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        public BinaryDataAccessException(String exceptionText, Exception innerException)
            : base(String.Format(NumberFormatInfo.InvariantInfo, "{0} : {1}", s_defaultMessage, exceptionText), innerException) { }

        public override String Message
        {
            get
            {
                return base.Message;
            }
        }

        /// <summary>
        /// Callers must hold serialization formatter permission before state is exposed.
        /// </summary>
        [SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }

        /// <summary>
        /// Resolved once in the static initializer, before any constructor reads it.
        /// </summary>
        private static readonly String s_defaultMessage = ResourceProvider.GetString("BINARY_DATA_ACCESS_EXCEPTION");
    }
}
