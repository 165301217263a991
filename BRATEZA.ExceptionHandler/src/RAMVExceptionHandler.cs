/*
 * Defines twelve exception types that differ only in name, each deriving directly from
 * ApplicationException. Every type carries the same private state: a constant severity of 5 and a
 * timestamp taken from the local clock when the object is constructed. In each class, both
 * constructors pass the message text, and optionally a wrapped cause, to the base class and then
 * record the time. No type derives from another, so callers can tell them apart only by catching
 * the specific type, or catch them all through the shared ApplicationException base.
 */
using System;

namespace BRATEZA.ExceptionHandler
{
    public class DataBaseConnectionFailed : ApplicationException
    {
        /// <summary>
        /// A const, so it is fixed at compile time and is the same for every instance; all twelve
        /// classes use 5, so severity never distinguishes these types.
        /// </summary>
        private const short SEVERITY = 5;
        /// <summary>
        /// Set from DateTime.Now in the constructor, so it holds the local time at construction,
        /// not the time the exception is thrown or caught; an instance built early and thrown later
        /// keeps the earlier time.
        /// </summary>
        private DateTime m_dtEventTime;

        /// <summary>
        /// The argument goes straight to the base class as Exception.Message; nothing is looked up
        /// here, so whatever the caller passes is exactly what a handler reads.
        /// </summary>
        public DataBaseConnectionFailed (string sMessageID) : base (sMessageID)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

        /// <summary>
        /// Wrapping overload: the cause stays reachable through InnerException, keeping its own
        /// message and stack trace when a lower-level failure is rethrown as this type.
        /// </summary>
        public DataBaseConnectionFailed (string sMessageID, Exception oInnerException) : base (sMessageID, oInnerException)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

    }
    /// <summary>
    /// Same layout as the class above; only the type name differs, so a catch clause or type check
    /// is the only way to distinguish it.
    /// </summary>
    public class DatabaseNotFound : ApplicationException
    {
        private const short SEVERITY = 5;
        private DateTime m_dtEventTime;

        public DatabaseNotFound (string sMessageID) : base (sMessageID)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

        public DatabaseNotFound (string sMessageID, Exception oInnerException) : base (sMessageID, oInnerException)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

    }
    public class DataPathChanged : ApplicationException
    {
        private const short SEVERITY = 5;
        private DateTime m_dtEventTime;

        public DataPathChanged (string sMessageID) : base (sMessageID)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

        public DataPathChanged (string sMessageID, Exception oInnerException) : base (sMessageID, oInnerException)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

    }
    public class DBChangeFailedException : ApplicationException
    {
        private const short SEVERITY = 5;
        private DateTime m_dtEventTime;

        public DBChangeFailedException (string sMessageID) : base (sMessageID)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

        public DBChangeFailedException (string sMessageID, Exception oInnerException) : base (sMessageID, oInnerException)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

    }
    public class DuplicateEntries : ApplicationException
    {
        private const short SEVERITY = 5;
        private DateTime m_dtEventTime;

        public DuplicateEntries (string sMessageID) : base (sMessageID)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

        public DuplicateEntries (string sMessageID, Exception oInnerException) : base (sMessageID, oInnerException)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

    }
    /// <summary>
    /// Not a base of LoginRetriesFailedException below, so catching this type does not catch that
    /// one; each needs its own catch clause or a catch of ApplicationException.
    /// </summary>
    public class LoginException : ApplicationException
    {
        private const short SEVERITY = 5;
        private DateTime m_dtEventTime;

        public LoginException (string sMessageID) : base (sMessageID)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

        public LoginException (string sMessageID, Exception oInnerException) : base (sMessageID, oInnerException)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

    }
    public class LoginRetriesFailedException : ApplicationException
    {
        private const short SEVERITY = 5;
        private DateTime m_dtEventTime;

        public LoginRetriesFailedException (string sMessageID) : base (sMessageID)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

        public LoginRetriesFailedException (string sMessageID, Exception oInnerException) : base (sMessageID, oInnerException)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

    }
    public class NoRecordException : ApplicationException
    {
        private const short SEVERITY = 5;
        private DateTime m_dtEventTime;

        public NoRecordException (string sMessageID) : base (sMessageID)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

        public NoRecordException (string sMessageID, Exception oInnerException) : base (sMessageID, oInnerException)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

    }
    public class OpenPanelViewException : ApplicationException
    {
        private const short SEVERITY = 5;
        private DateTime m_dtEventTime;

        public OpenPanelViewException (string sMessageID) : base (sMessageID)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

        public OpenPanelViewException (string sMessageID, Exception oInnerException) : base (sMessageID, oInnerException)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

    }
    /// <summary>
    /// Not a base of the other classes here, so catching it handles none of the remaining eleven
    /// types.
    /// </summary>
    public class RAMVGeneralException : ApplicationException
    {
        private const short SEVERITY = 5;
        private DateTime m_dtEventTime;

        public RAMVGeneralException (string sMessageID) : base (sMessageID)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

        public RAMVGeneralException (string sMessageID, Exception oInnerException) : base (sMessageID, oInnerException)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

    }
    public class RequiredFieldsNotEntered : ApplicationException
    {
        private const short SEVERITY = 5;
        private DateTime m_dtEventTime;

        public RequiredFieldsNotEntered (string sMessageID) : base (sMessageID)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

        public RequiredFieldsNotEntered (string sMessageID, Exception oInnerException) : base (sMessageID, oInnerException)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

    }
    /// <summary>
    /// A catch of ApplicationException handles every type in this file, but catches for these
    /// specific types must come before it, since C# rejects a specific catch placed after a more
    /// general one.
    /// </summary>
    public class ResourceManagerException : ApplicationException
    {
        private const short SEVERITY = 5;
        private DateTime m_dtEventTime;

        public ResourceManagerException (string sMessageID) : base (sMessageID)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

        public ResourceManagerException (string sMessageID, Exception oInnerException) : base (sMessageID, oInnerException)
        {
            this.m_dtEventTime = System.DateTime.Now;
        }

    }
}
