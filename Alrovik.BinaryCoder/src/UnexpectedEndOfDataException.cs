using System;

using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Alrovik.BinaryCoder
{
    /// <summary>
    /// This exception is thrown when the binary stream ends before all
    /// requested bytes could be read
    /// </summary>
    [Serializable]
    public sealed class UnexpectedEndOfDataException : Exception, ISerializable
    {
        public UnexpectedEndOfDataException(String exceptionText)
            : base(exceptionText) { }

        //Used for deserialization
        private UnexpectedEndOfDataException(SerializationInfo info, StreamingContext context)
            : base(info, context) { }

        [SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
