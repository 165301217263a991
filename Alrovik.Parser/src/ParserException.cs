/*
 * Represents a parsing failure whose message starts with a resource-loaded text and may be
 * followed by caller-supplied detail. When an object from the parsed model is attached, reading
 * Message appends a location trail built by walking that object's Parent links up to the top.
 * Serialization carries only the base exception state.
 */
namespace Alrovik.Parser
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;
    using System.Security.Permissions;
    using System.Text;
    using Alrovik.Parser.ObjectModel.Interfaces;

    /// <summary>
    /// An error occured while parsing the input.
    /// </summary>
    [Serializable]
    public sealed class ParserException : Exception, ISerializable
    {
        /// <summary>
        /// Loaded once for the type and used as the prefix of every message; constructors that take
        /// text append ": " plus that text, so a prefix "P" and text "bad tag" give "P: bad tag".
        /// </summary>
        private static readonly string text = ResourceProvider.GetString("PARSER_EXCEPTION");

        /// <summary>
        /// Optional; while null, Message adds no location trail.
        /// </summary>
        private IObjectBase alrovikObject;

        /// <summary>
        /// Instantiates the exception.
        /// </summary>
        public ParserException()
            : base(text)
        {
        }

        /// <summary>
        /// Instantiates the exception for the object where the error occured.
        /// </summary>
        public ParserException(IObjectBase objectBase)
            : base(text)
        {
            alrovikObject = objectBase;
        }

        public ParserException(string exceptionText)
            : base(
                string.Format(
                    NumberFormatInfo.InvariantInfo, "{0}: {1}", text, exceptionText))
        {
        }

        public ParserException(string exceptionText, IObjectBase objectBase)
            : base(
                string.Format(
                    NumberFormatInfo.InvariantInfo, "{0}: {1}", text, exceptionText))
        {
            alrovikObject = objectBase;
        }
        /// <summary>
        /// Used when deserializing. Only base state is restored, so alrovikObject stays null and
        /// Message has no location stack.
        /// </summary>
        private ParserException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Instantiates the exception with a custom description.
        /// </summary>
        /// <param name="exceptionText">A custom description.</param>
        public ParserException(string exceptionText, Exception innerException) 
            : base(
                string.Format(
                    NumberFormatInfo.InvariantInfo, "{0}: {1}", text, exceptionText), innerException)
        {
        }

        /// <summary>
        /// Built on every read, so the trail reflects the attached object's names and parents at
        /// that moment rather than at construction.
        /// </summary>
        public override string Message
        {
            get
            {
                string result = base.Message;
                if (alrovikObject != null)
                {
                    result += "\nLocation stack of elements in XML file follows:";
                    result += GetAlrovikLocation(alrovikObject);
                }
                return result;
            }
        }

        /// <summary>
        /// Each call adds one line "\n   in Type: 'Name'" and then recurses on Parent, returning an
        /// empty string at a null parent; an object with one parent yields two lines, innermost
        /// first.
        /// </summary>
        private string GetAlrovikLocation(IObjectBase alrovikObject)
        {
            if (alrovikObject == null)
            {
                return "";
            }
            else
            {
                return
                    "\n   in " + alrovikObject.GetType().ToString() + ": '" + alrovikObject.Name + "'" +
                    GetAlrovikLocation(alrovikObject.Parent);
            }
        }

        [SecurityPermission(
                SecurityAction.Demand,
                SerializationFormatter = true)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes only the base state, so the attached object is not part of the serialized
            // form.
            base.GetObjectData(info, context);
        }
    }
}
