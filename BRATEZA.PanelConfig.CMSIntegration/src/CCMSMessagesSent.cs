/*
 * Keeps a capped, timestamped in-memory log of text entries and hands callers only the entries
 * added since their last read. RecordLog prefixes each entry with the current time in the UI
 * culture and appends it. GetUnSeenLogs copies the entries after a read cursor and moves the
 * cursor to the end. ResetLog rewinds the cursor and can empty the list. All three lock on the
 * list itself.
 */
using System;
using System.Collections;
using System.Threading;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    public class CCMSMessagesSent
    {
        #region Variable initiliazation

        private string m_sDateTimeFormat;
        /// <summary>
        /// Index of the last entry already returned by GetUnSeenLogs; -1 means nothing has been
        /// returned yet, so the next read starts at index 0.
        /// </summary>
        private int m_iLastMessageReported;
        private ArrayList m_oMessagesSent;
        private System.Globalization.CultureInfo m_oUICulture;

        private int m_iMaxNoOfLogEntries;

        public int MaxNoOfLogEntries
        {
            get { return m_iMaxNoOfLogEntries; }
            set { m_iMaxNoOfLogEntries = value; }
        }

        #endregion

        #region Constructor
        public CCMSMessagesSent()
        {
            m_iLastMessageReported = -1;
            m_iMaxNoOfLogEntries = 200;

            m_oMessagesSent = new ArrayList(m_iMaxNoOfLogEntries);

            m_sDateTimeFormat = CBasicHelperClass.DateTimeFormat(DateTimeFormatsToBeUsed.HourColonMinute_AMPM_DateSlashMonthSlashYear);
            m_oUICulture = CCultureRelated.GetSpecificCulture(Thread.CurrentThread.CurrentUICulture);
        }

        #endregion

        #region Public functions
        public void ResetLog(bool bDeleteAllEntries)
        {
            //the log is being used in other function!
            Monitor.Enter(m_oMessagesSent);

            m_iLastMessageReported = -1;
            // With false only the cursor is rewound, so the next GetUnSeenLogs returns every
            // stored entry again.
            if (bDeleteAllEntries)
            {
                m_oMessagesSent.Clear();
            }
            Monitor.Exit(m_oMessagesSent);
        }

        public string[] GetUnSeenLogs()
        {
            int iNumberOfMessages = 0;
            string[] sUnSeenLogs = null;

            //the log is being used in other function!
            Monitor.Enter(m_oMessagesSent);

            if (m_oMessagesSent.Count > 0)
            {
                if (m_iLastMessageReported < 0)
                {
                    iNumberOfMessages = m_oMessagesSent.Count;
                }
                else
                {
                    // Example: 5 entries with the cursor at 2 gives 5 - 3 = 2 new entries, indices
                    // 3 and 4, after which the cursor becomes 4.
                    iNumberOfMessages = m_oMessagesSent.Count - (m_iLastMessageReported + 1);
                }

                if (iNumberOfMessages > 0)
                {
                    sUnSeenLogs = new string[iNumberOfMessages];
                    m_oMessagesSent.CopyTo(m_iLastMessageReported + 1, sUnSeenLogs, 0, iNumberOfMessages);
                    m_iLastMessageReported = m_oMessagesSent.Count - 1;
                }
            }

            Monitor.Exit(m_oMessagesSent);
            // Null, not an empty array, when nothing new has been recorded.
            return sUnSeenLogs;
        }

        public void RecordLog(string sLog)
        {
            // Once the list holds more than the cap (201 entries at the default 200), all entries
            // are cleared and the cursor rewound before the new one is added.
            if (m_oMessagesSent.Count > MaxNoOfLogEntries)
            {
                ResetLog(true);
            }

            Monitor.Enter(m_oMessagesSent);

            try
            {
                string sLogMessage = null;

                sLogMessage = DateTime.Now.ToString(m_sDateTimeFormat, m_oUICulture) + " : " + sLog;

                m_oMessagesSent.Add(sLogMessage);
            }
            catch (Exception)
            {
            }

            Monitor.Exit(m_oMessagesSent);
        }
        #endregion
    }
}
