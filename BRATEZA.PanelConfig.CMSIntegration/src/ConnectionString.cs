/*
 * Parses a connection string into a direct serial parameter set and a remote modem parameter set.
 * Setting CConnectionString.ConnectionString recreates both parameter objects and treats the
 * string as remote when it contains "ATMODEM:". A remote string is split on '/' into modem
 * settings and serial settings, while any other string is taken as serial settings alone.
 * CRemoteConnectionParams and CDirectConnectionsParams each read comma-separated key=value pairs
 * into fields through their string setters and rebuild a string in fixed key order through their
 * getters.
 */
using System;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
namespace BRATEZA.PanelConfig.CMSIntegration
{
	public class CConnectionString
	{
		#region Variable Initialization
        /// <summary>
        /// Starts empty, so a default-constructed instance has null parameter objects until
        /// ConnectionString is set.
        /// </summary>
        private string m_sConnectionString = "";
		
		private CDirectConnectionsParams m_oDirectConectionParam;
		private CRemoteConnectionParams m_oRemoteConnectionParam;
		private bool m_bRemoteConnection;
		#endregion

		#region Constructor
        public CConnectionString()
        {
        }

        public CConnectionString(string sConnectionString)
        {
            ConnectionString = sConnectionString;
        }
		#endregion

		#region Public functions
		public CDirectConnectionsParams DirectConectionParam
		{
			get{ return m_oDirectConectionParam; }
		}

		public CRemoteConnectionParams RemoteConectionParam
		{
			get{ return m_oRemoteConnectionParam; }
		}

		public bool IsRemoteConnection
		{
			get{ return m_bRemoteConnection;}
		}

		public string ConnectionString 
		{
			get
			{
                return m_sConnectionString;
			}
			set
            {
                m_sConnectionString = value;
				try
				{
					// Fresh objects each time, so values from an earlier string never carry over
					// to a new one.
					m_oDirectConectionParam = new CDirectConnectionsParams();
					m_oRemoteConnectionParam = new CRemoteConnectionParams();
					int iIndexOfAT = m_sConnectionString.IndexOf(m_oRemoteConnectionParam.m_sATMODEM);

					if(iIndexOfAT >-1 && iIndexOfAT < m_sConnectionString.Length)
					{
						m_bRemoteConnection = true;

                        // Splitting on '/' also cuts the "ASYNC/COM:" prefix in two, which is why
                        // pieces 1 and 2 are joined back together below.
                        string [] values = m_sConnectionString.Split('/');
    
						if(values.Length>0)
						{
							m_oRemoteConnectionParam.RemoteConnectionString = values[0].Trim();
							if(values.Length>2)
							{
								// Example: "ATMODEM:123,INIT=X/ASYNC/COM:1,speed=9600" splits into
								// three pieces and rejoins to "ASYNC/COM:1,speed=9600", which
								// already has the prefix and is used as is; pieces after the third
								// are dropped.
								string sTempString =  (values[1] + "/" + values[2]).Trim();

								if(sTempString.StartsWith(m_oDirectConectionParam.m_sASYNC_COM))
								{
									m_oDirectConectionParam.DirectConnectionString = sTempString;
								}
								else
								{
									m_oDirectConectionParam.DirectConnectionString = sTempString.Replace("COM:",m_oDirectConectionParam.m_sASYNC_COM);
								}

							}
							else if(values.Length==2)
							{
								// Two pieces means the serial part had no "ASYNC/"; e.g.
								// "COM:1,speed=9600" becomes "ASYNC/COM:1,speed=9600".
								m_oDirectConectionParam.DirectConnectionString = values[1].Replace("COM:",m_oDirectConectionParam.m_sASYNC_COM);
							}
						}
					}
					else
					{
						m_bRemoteConnection = false;

                        if( m_sConnectionString.StartsWith(m_oDirectConectionParam.m_sASYNC_COM))
						{
                            m_oDirectConectionParam.DirectConnectionString = m_sConnectionString;
						}
						else
						{
                            // Every "COM:" in the string is replaced, not only the leading one.
                            m_oDirectConectionParam.DirectConnectionString = m_sConnectionString.Replace("COM:", m_oDirectConectionParam.m_sASYNC_COM);
						}
					}
				}
				catch
				{
					// Any exception, for example from a null string, leaves the connection marked
					// direct with whatever the parameter objects had parsed so far.
					m_bRemoteConnection = false;
				}
			}
		}

		#endregion


	}

	#region RemoteConnectionParams
	public class CRemoteConnectionParams
	{
		/// <summary>
		/// Public read-only key names, with the parsed values in the matching internal fields
		/// beside them.
		/// </summary>
		public readonly string m_sATMODEM = "ATMODEM:";
		internal string m_sPhNum = "";
		public readonly string m_sINIT = "INIT";
		internal string m_sInitValue = "";
		public readonly string m_sDEINIT = "DEINIT";
		internal string m_sDEINITValue = "";
		public readonly string m_sDefaultInit = "DEFAULTINIT";
		internal string m_sDefaultInitValue = "";

		public readonly string m_sDialMode = "DIALMODE";
		internal string m_sDialModeValue = "";
		public readonly string m_sLine = "LINE";
		internal string m_sLineValue = "";

		public readonly string m_sDialPrefix = "DIALPREFIX";
        internal string m_sDialPrefixValue = "";

		public string PhoneNumber
		{
			get{ return m_sPhNum;}
		}

		public string InitValue
		{
			get{ return m_sInitValue;}
		}

		public string DEINITValue
		{
			get{ return m_sDEINITValue;}
		}

		public string DefaultInitValue
		{
			get{ return m_sDefaultInitValue;}
		}

		public string DialModeValue
		{
			get{ return m_sDialModeValue;}
		}

		public string LineValue
		{
			get{ return m_sLineValue;}
		}

		public string DialPrefixValue
		{
			get{ return m_sDialPrefixValue;}
		}

		public string RemoteConnectionString
		{
			get
			{ 
                // Always emits every key even when its value was never set, e.g.
                // "ATMODEM:123,INIT=,DEINIT=,..."; single quotes stripped from the phone number
                // are not restored.
                return  m_sATMODEM + m_sPhNum + "," + m_sINIT + "=" + m_sInitValue + "," + m_sDEINIT + "=" + 
                    m_sDEINITValue + "," + m_sDefaultInit + "=" + m_sDefaultInitValue + "," + m_sDialMode + "=" + 
                    m_sDialModeValue + "," + m_sLine + "=" + m_sLineValue + "," + m_sDialPrefix + "=" + m_sDialPrefixValue ;
			}
			set
			{
                string[] values = value.Split(',');

				foreach(string sTemp in values)
				{
					sTemp.Trim();
					if(sTemp.StartsWith(m_sATMODEM))
					{
						// Removing the prefix leaves the phone number; if it starts with a single
						// quote, every single quote in it is removed.
						m_sPhNum = sTemp.Replace(m_sATMODEM,"");

						if(m_sPhNum.StartsWith("'"))
						{
							m_sPhNum = m_sPhNum.Replace("'","");
						}
					}
					else
					{
						string[] values1 = sTemp.Split('=');
						// Only pairs with exactly one '=' and a key that matches exactly, case
						// included, are kept; values are stored untrimmed and unknown keys are
						// ignored.
						if(values1.Length==2 && values1[0].Trim() == m_sINIT)
						{
							m_sInitValue = values1[1];
						}
						else if(values1.Length==2 && values1[0].Trim() == m_sDEINIT)
						{
							m_sDEINITValue = values1[1];
						}
						else if(values1.Length==2 && values1[0].Trim() == m_sDefaultInit)
						{
							m_sDefaultInitValue = values1[1];
						}
						else if(values1.Length==2 && values1[0].Trim() == m_sDialMode)
						{
							m_sDialModeValue = values1[1];
						}
						else if(values1.Length==2 && values1[0].Trim()  == m_sLine)
						{
							m_sLineValue = values1[1];
						}
						else if(values1.Length==2 && values1[0].Trim() == m_sDialPrefix)
						{
							m_sDialPrefixValue = values1[1];
						}
					}

				}
			}
		}
	}
	#endregion

	#region DirectConnectionParams

	public class CDirectConnectionsParams
	{
        /// <summary>
        /// Key names matched case-insensitively by the setter; m_sASYNC_COM is also the prefix
        /// CConnectionString tests for.
        /// </summary>
        public string m_sSpeed = "speed";
        internal string m_sSpeedValue = "";
        public string m_sFrame = "frame";
        internal string m_sFrameValue = "";
        public string m_sFlow = "flow";
        internal string m_sFlowValue = "";
        public string m_sDtr = "dtr";
        internal string m_sDtrValue = "";
        public string m_sRts = "rts";
        internal string m_sRtsValue = "";
		public string m_sASYNC_COM = "ASYNC/COM:";
        internal string m_sCOMPortNo = "";

		public string SpeedValue
		{
			get{ return m_sSpeedValue;}
		}

		public string FrameValue
		{
			get{ return m_sFrameValue;}
		}

		public string FlowValue
		{
			get{ return m_sFlowValue;}
		}

		public string DtrValue
		{
			get{ return m_sDtrValue;}
		}

		public string RtsValue
		{
			get{ return m_sRtsValue;}
		}

		public string COMPortNo
		{
      get { return m_sCOMPortNo; }
		}

		public string DirectConnectionString
		{
			get
			{ 
				// Rebuilt in fixed order with every key, e.g.
				// "ASYNC/COM:1,speed=9600,frame=,flow=,dtr=,rts=".
				return  m_sASYNC_COM + m_sCOMPortNo + "," + m_sSpeed + "=" + m_sSpeedValue + "," + m_sFrame + "=" + 
                    m_sFrameValue + "," + m_sFlow + "=" + m_sFlowValue + "," + m_sDtr + "=" + m_sDtrValue + "," + 
                    m_sRts + "=" + m_sRtsValue;  
			}
			set
			{
				string[] allSubStrings = value.Split(',');
				string[] tempSubStrings;
				string sTrimmedString = "";
				foreach(string sTempString in allSubStrings)
				{
					sTrimmedString = sTempString.Trim();
					if(sTrimmedString.StartsWith(m_sASYNC_COM))
					{
						// The port text is whatever follows the prefix, trimmed, e.g. "1" from
						// "ASYNC/COM:1".
						m_sCOMPortNo = sTrimmedString.Replace(m_sASYNC_COM,"").Trim();
					}
					else
					{
						tempSubStrings = sTrimmedString.Split('=');
						// Keys are trimmed and compared in upper case, so " Speed=9600" sets the
						// speed to "9600"; values keep any surrounding spaces, and malformed or
						// unknown pairs are skipped.
						if (tempSubStrings.Length == 2 && tempSubStrings[0].Trim().ToUpper() == m_sSpeed.ToUpper())
						{
							m_sSpeedValue = tempSubStrings[1];
						}
						else if (tempSubStrings.Length == 2 && tempSubStrings[0].Trim().ToUpper() == m_sFrame.ToUpper())
						{							
							m_sFrameValue = tempSubStrings[1];
						}
						else if (tempSubStrings.Length == 2 && tempSubStrings[0].Trim().ToUpper() == m_sFlow.ToUpper())
						{
							m_sFlowValue = tempSubStrings[1];
						}
						else if (tempSubStrings.Length == 2 && tempSubStrings[0].Trim().ToUpper()  == m_sDtr.ToUpper())
						{
							m_sDtrValue = tempSubStrings[1];
						}
						else if (tempSubStrings.Length == 2 && tempSubStrings[0].Trim().ToUpper() == m_sRts.ToUpper())
						{
							m_sRtsValue = tempSubStrings[1];
						}					
					}					
				}
			}
		}
	}

	#endregion
}
