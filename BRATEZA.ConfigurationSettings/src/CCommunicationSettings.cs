/*
 * Reads six integer settings from the local machine registry (five from the Communications subkey,
 * ActionLocks from the Setup subkey) when constructed, and exposes them through properties. Any
 * value that is missing gets a fallback, which the constructor also tries to write back to the
 * registry. Setters mark the object dirty only when a value actually changes. Update writes all
 * six values back only while dirty and then clears the flag. The default inactivity timeout is
 * read first because the three timeout values that follow use it as their fallback.
 */
using BRATEZA.DataBaseManager;
using Microsoft.Win32;
using RAMV.GlobalSettings;
using BRATEZA.DataStorage;


namespace BRATEZA.ConfigurationSettings
{
	/// <summary>
	/// This class describes the Communication configuration settings
	/// </summary>
	public class CCommunicationSettings
	{

		// Member variables
		private int m_iInactivityDisconnectTimeout;
		private int m_iInactivityTimeout;
		private int m_iInactivityTimeoutDefault;
		private int m_iEventWarningTimeout;
		private int m_iActionLocks;
		private int m_iAutoIncrementalSave;
		/// <summary>
		/// Set by any setter that receives a different value. While it is false, Update returns
		/// without touching the registry.
		/// </summary>
		private bool m_bDirty;

        private string m_sLoggedUserName;
		// End of member variables

		// Constructor
		public CCommunicationSettings()
		{
			// Get the default InactivityTimeout
			string sData ="";


            // The key is opened read-only. If the subkey or the value is absent, the
            // null-conditional chain yields an empty string, which selects the fallback branch.
            sData = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", false)?.GetValue("InactivityTimeoutDefault")?.ToString() ?? "";
            if (sData == "")
            {
                // If the write fails, the error is swallowed and the fallback of 15 is still used.
                // For example, the subkey may be missing, so OpenSubKey returns null and SetValue
                // throws, or the process may lack write access.
                sData = "15";

                try
                {
                    RegistryKey RegKey;
                    RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", true);
                    RegKey.SetValue("InactivityTimeoutDefault", sData);
                }
                catch
                {
                    sData = "15";
                }
            }
			// The parse is not inside a try, so a stored value that is not numeric makes the
			// constructor throw a FormatException. The same holds for the five parses that follow.
			m_iInactivityTimeoutDefault = int.Parse(sData);

            // Get the recent inactivity timeout
			// Get the InactivityTimeout( the same value is retrieved when application starts)
			sData ="";


            sData = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", false)?.GetValue("InactivityTimeout")?.ToString() ?? "";
            if (sData == "")
            {
                // The fallback is the default timeout just parsed. For example, with no stored
                // InactivityTimeout and a default of 15, both the field and the registry receive
                // "15".
                sData = m_iInactivityTimeoutDefault.ToString();
                
                try
                {
                    RegistryKey RegKey;
                    RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", true);
                    RegKey.SetValue("InactivityTimeout", sData);
                }
                catch
                {
                    sData = m_iInactivityTimeoutDefault.ToString();
                }
            }
			m_iInactivityTimeout = int.Parse(sData);

			// Get the InactivityDisconnectTimeout( the same value is retrieved when application starts)
			sData ="";
            sData = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", false)?.GetValue("InactivityDisconnectTimeout")?.ToString() ?? "";
            if (sData == "")
            {
                // Falls back to the default inactivity timeout, the same as InactivityTimeout.
                sData = m_iInactivityTimeoutDefault.ToString();

                try
                {
                    RegistryKey RegKey;
                    RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", true);
                    RegKey.SetValue("InactivityDisconnectTimeout", sData);
                }
                catch
                {
                    sData = m_iInactivityTimeoutDefault.ToString();
                }
            }
			m_iInactivityDisconnectTimeout = int.Parse(sData);

			// Get the EventWarningTimeout
			sData ="";
            sData = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", false)?.GetValue("EventWarningTimeout")?.ToString() ?? "";
            if (sData == "")
            {
                // The event warning timeout also falls back to the default inactivity timeout, not
                // to a value of its own.
                sData = m_iInactivityTimeoutDefault.ToString();

                try
                {
                    RegistryKey RegKey;
                    RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", true);
                    RegKey.SetValue("EventWarningTimeout", sData);
                }
                catch
                {
                    sData = m_iInactivityTimeoutDefault.ToString();
                }
            }
			m_iEventWarningTimeout = int.Parse(sData);


			// Get the ActionLocks
			sData ="";
            sData = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Setup\", false)?.GetValue("ActionLocks")?.ToString() ?? "";
            if (sData == "")
            {
                // The field has not been assigned yet, so it still holds the integer default of
                // zero. A missing ActionLocks value therefore becomes "0" in both the field and
                // the registry.
                sData = m_iActionLocks.ToString();

                try
                {
                    RegistryKey RegKey;
                    // ActionLocks is written to the Setup subkey, matching where it was read, not
                    // the Communications subkey.
                    RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Setup\", true);
                    RegKey.SetValue("ActionLocks", sData);

                }
                catch
                {
                    sData = m_iActionLocks.ToString();
                }
            }
			m_iActionLocks = int.Parse(sData);


			// Get the Automatic Incremental Save
			sData ="";
            sData = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", false)?.GetValue("AutoIncrementalSave")?.ToString() ?? "";
            if (sData == "")
            {
                // As with ActionLocks, the field is still zero here, so a missing
                // AutoIncrementalSave value is stored and used as 0.
                sData = m_iAutoIncrementalSave.ToString();

                try
                {
                    RegistryKey RegKey;
                    RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", true);
                    RegKey.SetValue("AutoIncrementalSave", sData);

                }
                catch
                {
                    sData = m_iAutoIncrementalSave.ToString();
                }
            }
			m_iAutoIncrementalSave = int.Parse(sData);

		}// End of Constructor



		/// <summary>
		/// This function updates the registry
		/// </summary>
		public void Update()
		{
			// Nothing is written unless a setter has changed a value since construction or since
			// the last successful pass through Update.
			if(!m_bDirty) 
			{
				return;
			}

            // Update The InactivityTimeoutDefault
            try
            {
                // Each value is written in its own try block, so one failed write does not prevent
                // the rest. Failures are ignored silently.
                RegistryKey RegKey;
                RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", true);
                RegKey.SetValue("InactivityTimeoutDefault", m_iInactivityTimeoutDefault.ToString());
            }
            catch
            {
            }

            // Update The InactivityTimeout
            try
            {
                RegistryKey RegKey;
                RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", true);
                RegKey.SetValue("InactivityTimeout", m_iInactivityTimeout.ToString());
            }
            catch
            {
            }

			// Update The InactivityDisconnectTimeout
            try
            {
                RegistryKey RegKey;
                RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", true);
                RegKey.SetValue("InactivityDisconnectTimeout", m_iInactivityDisconnectTimeout.ToString());
            }
            catch
            {
            }

			// Update The EventWarningTimeout
            try
            {
                RegistryKey RegKey;
                RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", true);
                RegKey.SetValue("EventWarningTimeout", m_iEventWarningTimeout.ToString());
            }
            catch
            {
            }
		
 
			// Update The ActionLocks
            try
            {
                RegistryKey RegKey;
                RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Setup\", true);
                RegKey.SetValue("ActionLocks", m_iActionLocks.ToString());
            }
            catch
            {
            }

			// Update the AutomaticIncrementalSave
            try
            {
                RegistryKey RegKey;
                RegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Communications\", true);
                RegKey.SetValue("AutoIncrementalSave", m_iAutoIncrementalSave.ToString());
            }
            catch
            {
            }

			// The flag is cleared even if some writes failed. A later Update therefore writes
			// nothing until a setter changes a value again.
			m_bDirty = false;
		}// End of Update

		/// <summary>
		/// Set/Get the InactivityDisconnectTimeout
		/// </summary>
		public int InactivityDisconnectTimeout
		{
			get
			{
				return m_iInactivityDisconnectTimeout;
			}

			set
			{
				// The dirty flag is raised only on a real change. For example, assigning 30 when
				// the field already holds 30 leaves both the field and the flag as they were.
				if(m_iInactivityDisconnectTimeout != value)
				{
					m_bDirty = true;
					m_iInactivityDisconnectTimeout = value;
				}
			}
		}



		/// <summary>
		/// Set/Get the InactivityTimeout
		/// </summary>
		public int InactivityTimeout
		{
			get
			{
				return m_iInactivityTimeout;
			}

			set
			{
				if(m_iInactivityTimeout != value)
				{
					m_bDirty = true;
					m_iInactivityTimeout = value;
				}
			}
		}

		/// <summary>
		/// Set/Get the default InactivityTimeout
		/// </summary>
		public int InactivityTimeoutDefault
		{
			get
			{
				return m_iInactivityTimeoutDefault;
			}

			set
			{
				// Changing the default after construction does not alter the three timeouts
				// already loaded. The default only serves as their fallback inside the
				// constructor, when a new instance finds them missing.
				if(m_iInactivityTimeoutDefault != value)
				{
					m_bDirty = true;
					m_iInactivityTimeoutDefault = value;
				}
			}
		}

		/// <summary>
		/// Set/Get the EventWarningTimeout
		/// </summary>
		public int EventWarningTimeout
		{
			get
			{
				return m_iEventWarningTimeout;
			}

			set
			{
				if(m_iEventWarningTimeout != value)
				{
					m_bDirty = true;
					m_iEventWarningTimeout = value;
				}
			}
		}

		/// <summary>
		/// Set/Get the ActionLocks
		/// </summary>
		public int ActionLocks
		{
			get
			{
				return m_iActionLocks;
			}

			set
			{
				if(m_iActionLocks != value)
				{
					m_bDirty = true;
					m_iActionLocks = value;
				}
			}
		}


		/// <summary>
		/// Set/Get the Automatic Incremental Save period
		/// </summary>
		public int AutoIncrementalSave
		{
			get
			{
				return m_iAutoIncrementalSave;
			}

			set
			{
				if(m_iAutoIncrementalSave != value)
				{
					m_bDirty = true;
					m_iAutoIncrementalSave = value;
				}
			}
		}

 
        /// <summary>
        /// The logged user name is not part of dirty tracking and is neither read from nor written
        /// to the registry.
        /// </summary>
        public string LoggedUser
        {
            set
            {
                m_sLoggedUserName = value;
            }
            get
            {
                return m_sLoggedUserName;
            }
        }

	} // End of CommunicationSetting
} // End of ConfigurationSettings
