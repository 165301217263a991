/*
 * Exception carrying a separate DisplayMessage that serves as its translation candidate.
 * Extensions format any ITranslatable through an ITranslation and wrap an existing exception with
 * such a message.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.ST.RPS.CrossCutting.l10n
{
    public class TranslatableException : Exception, ITranslatable
    {
        /// <summary>
        /// Only TranslatedBy or an object initializer sets this; the constructors leave it null, so
        /// GetTranslateCandidate returns null until it is assigned.
        /// </summary>
        public string DisplayMessage;

        public TranslatableException() : base()
        {
        }

        public TranslatableException(string message) : base(message)
        {
        }

        public TranslatableException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected TranslatableException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public string GetTranslateCandidate()
        {
            return DisplayMessage;
        }
    }

    public static class TranslatableExtension
    {
        public static string Format(this ITranslatable source, ITranslation translation, params object[] arguments)
        {
            return translation.GetString(source, arguments);
        }

        public static TranslatableException TranslatedBy(this Exception exception, string translatableMessage)
        {
            // The wrapper keeps the original message and nests the original exception as
            // InnerException, so its type and stack trace stay available.
            return new TranslatableException(exception.Message, exception)
            {
                DisplayMessage = translatableMessage
            };
        }
    }
}
