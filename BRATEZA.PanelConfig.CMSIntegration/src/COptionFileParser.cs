/*
 * Reads a CMS option file made of lines like -sc "host:port", each an option code followed by a
 * quoted value, and keeps each value in a field that a read-only property exposes. The constructor
 * that takes a path runs ParseFile at once, and ParseFile hands every finished code and value pair
 * to SetOption. The parameterless constructor parses nothing, so callers fill values through
 * SetOption, as CRPSStart does with the fields of a start reply. A -cl value also replaces the
 * remote and direct parameter objects that the connection string properties read and lazily
 * create.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	public class COptionFileParser
	{
		private String m_sCMSOptionFileName;
		/// <summary>
		/// Stays true until a -cl option supplies a connection string that says otherwise.
		/// </summary>
		private bool m_bRemoteConnection = true;
		private bool m_bCustomerInfoUpdated;
		private String m_sErrorString;
		private bool m_bOptionFileError;

		#region Option File related Members

		// Option File
		private String m_sCustomerAddrX400 = "";
		/// <summary>
		/// Set together with the port by a -sc option; both stay null and 0 when no usable -sc
		/// value is read.
		/// </summary>
		private IPAddress	m_oIPAddress;
		private int			m_iPortNumber;
		private String m_sCallbackNumber;
		private String m_sContractNumber;
		private String m_sCustomerEmailId;

		private String m_sFileName;
		private String m_sFilePath;
		private String m_sLanguage;

		private String m_sTTConnectionString;
		private CConnectionString m_oConnectionString;
		private CRemoteConnectionParams m_oRemoteParam;
		private CDirectConnectionsParams m_oDirectParam;
		
        #endregion

		#region Properties
		public bool IsRemoteConnection
		{
			get { return this.m_bRemoteConnection; }
		}

		public bool CustomerInfoUpdated
		{
			set { m_bCustomerInfoUpdated = value; }
			get { return m_bCustomerInfoUpdated; }
		}

		public String ErrorString
		{
			get { return m_sErrorString; }
		}

		public bool OptionFileError
		{
			get { return m_bOptionFileError; }
		}

		public String CMSOptionFileName
		{
			get {return m_sCMSOptionFileName;}

		}

		public IPAddress IPAddressToConnectTo
		{
			get { return m_oIPAddress; }
		}

		public int PortNumber
		{
			get { return m_iPortNumber; }
		}

		public String CMSOptionCallbackNumber
		{
			get {return m_sCallbackNumber;}
		}

		public String CMSOptionContractNumber
		{
			get {return m_sContractNumber;}
		}

		public String CMSOptionCustomerEmailId
		{
			get { return m_sCustomerEmailId;}
		}

		public String CustomerAddrX400
		{
			set { m_sCustomerAddrX400 = value;}
			get {return m_sCustomerAddrX400;}
		}

		public String CMSOptionConfigFileName
		{
			get {return m_sFileName;}
		}

		public String CMSOptionConfigFilePath
		{
			get { return m_sFilePath;}
		}

		public String CMSOptionLanguage
		{
			get {return m_sLanguage;}
		}

		public String CMSOptionTTConnectionString
		{
			get {return m_sTTConnectionString;}
		}

		/// <summary>
		/// Setting creates the remote parameter object on first use; reading with none present
		/// gives an empty string, while DirectConnectionString below gives null in the same case.
		/// </summary>
		public String RemoteConnectionString
		{
			set 
			{
				if(m_oRemoteParam == null)
				{
					m_oRemoteParam = new CRemoteConnectionParams();
				}
				m_oRemoteParam.RemoteConnectionString = value;
			}
			get 
			{
				if(m_oRemoteParam != null)
				{
					return m_oRemoteParam.RemoteConnectionString;
				}
				else 
				{
					return "";
				}
			}
		}

		public CRemoteConnectionParams RemoteConnectionParams
		{
			get {return m_oRemoteParam;}
		}

		public String DirectConnectionString
		{
			set 
			{
				if(m_oDirectParam == null)
				{
					m_oDirectParam = new CDirectConnectionsParams();
				}
				m_oDirectParam.DirectConnectionString = value;
			}
			get 
			{
				if(m_oDirectParam != null)
				{
					return m_oDirectParam.DirectConnectionString;
				}
				else 
				{
					return null;
				}
			}
		}
		
		public CDirectConnectionsParams DirectConnectionsParams
		{
			get {return m_oDirectParam;}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for connecting to CMS.
		/// </summary>
		/// <param name="sCMSOptionFileName"></param>
		public COptionFileParser(String sCMSOptionFileName)
		{
			m_sCMSOptionFileName	= sCMSOptionFileName;
			m_bOptionFileError		= false;
			m_sErrorString			= null;
			m_oIPAddress			= null;
			m_iPortNumber			= 0;
			ParseFile();
		}

		/// <summary>
		/// Constructor for incoming calls from CMS
		/// </summary>
		public COptionFileParser()
		{
			m_sCMSOptionFileName	= "";
			m_bOptionFileError		= false;
			m_sErrorString			= null;
			m_oIPAddress			= null;
			m_iPortNumber			= 0;
		}

		#endregion

		#region

		/// <summary>
		/// A null file name skips parsing. A missing file makes the StreamReader constructor throw
		/// out of the constructor before the try block. An exception from SetOption, such as a bad
		/// IP address, also leaves the constructor, after the finally block closes the reader.
		/// </summary>
		protected void ParseFile()
		{
			StreamReader oSR = null;

			if(m_sCMSOptionFileName != null)
			{
				oSR = new StreamReader(m_sCMSOptionFileName,Encoding.Default);
			}
			if(oSR != null)
			{
				try
				{
				String sInputLine	= "";
				String sText		= "";
				// True when no option value is pending across lines; false while a quoted value is
				// still open.
				bool bInputDone = true;
				String sOpCode			= "";

				while( (sInputLine = oSR.ReadLine()) != null)
				{
					sInputLine = sInputLine.Trim();

					// if start of option string
					if(sInputLine.StartsWith("-"))
					{
						// if previous option not over
						if(!bInputDone)
						{
							CExceptionLogger.WriteException(ToString(), new Exception("Parameters for attribute : " + sOpCode + "is complete"), false);
							CExceptionLogger.WriteException(ToString(), new Exception("Unexpected termination of parameters" + sText), false);
						}

						// find first "
						int iTemp = sInputLine.IndexOf('\"');
						// A line with no quote, or whose only quote is its last character, is
						// dropped without a log entry.
						if(iTemp != -1 && iTemp != sInputLine.Length-1)
						{
							// read op code
							sOpCode			= sInputLine.Substring(0,iTemp);
							// The value keeps its quotes until it is complete; SetOption gets it
							// without the enclosing quotes.
							sInputLine		= sInputLine.Remove(0,iTemp);
							sInputLine		= sInputLine.Trim();
							sOpCode			= sOpCode.Trim();

							bool oddQuotes			= true;
							foreach(char c in sInputLine)
							{
								if(c=='\"')
									oddQuotes = !oddQuotes;
							}
							if(oddQuotes)
							{
								bInputDone = true;

								SetOption(sOpCode, sInputLine.Trim('\"'));
							}
							else
							{
								sText = sInputLine;
								bInputDone = false;
							}
						}
					}
						// scanning line for options
					else if(!bInputDone)
					{
						// Trimmed lines are joined with no separator, so "abc followed by def"
						// yields "abcdef" and SetOption gets abcdef; the value completes only when
						// a joined line ends in a quote.
						sText += sInputLine;
						sInputLine = sText;

						if(sInputLine[sInputLine.Length-1] == '\"')
						{
							bInputDone = true;

							// the op code was already read with the first line of the option
							sInputLine.Trim();

							SetOption(sOpCode, sInputLine.Trim('\"'));
						}
						else
						{	// error
							CExceptionLogger.WriteException(ToString(), new Exception("Error in string : " + sInputLine), false);
						}
					}
					else
					{
						// A line that does not start with a dash while no value is open is logged
						// and ignored.
						CExceptionLogger.WriteException(ToString(), new Exception("Error in string : " + sInputLine), false);
					}

				}
				}
				finally
				{
					oSR.Close();
				}
			}
		}

		/// <summary>
		/// Sets the passed options to corresponding values.
		/// </summary>
		/// <param name="sOpCode"> The option that is being set. </param>
		/// <param name="sOption"> The passed for the option sOpCode</param>
		/// 
		public void SetOption(String sOpCode,String sOption)
		{
			// Codes are matched exactly and case-sensitively; a later option with the same code
			// overwrites the earlier value.
			if (sOpCode == "-cb")
			{
				m_sCallbackNumber  = sOption;
			}
			else if (sOpCode == "-sc")
			{
				// Values without exactly one colon, such as an IPv6 address, are ignored;
				// IPAddress.Parse throws on text that is not an address.
				String[] sSplitIPPortString = sOption.Split(':');
				// Only one IP and port are expected, anything else is ignored
				if(sSplitIPPortString.Length == 2)
				{
					m_oIPAddress = IPAddress.Parse(sSplitIPPortString[0]);
					m_iPortNumber = CBasicHelperClass.ConvertToInt(sSplitIPPortString[1]);
				}
						
			}
			else if (sOpCode == "-xv")
			{
				m_sContractNumber = sOption;
			}
			else if (sOpCode == "-xe")
			{
				m_sCustomerEmailId  = sOption;
			}
			else if (sOpCode == "-a")
			{
				m_sFileName = sOption;
			}
			else if (sOpCode == "-d")
			{
				m_sFilePath = sOption;
			}	
			else if (sOpCode == "-l")
			{
				m_sLanguage = sOption;
			}
			else if (sOpCode == "-cl")
			{
				m_sTTConnectionString = sOption;
				// The connection string decides the connection kind and supplies both parameter
				// objects, replacing any that the string property setters created.
				m_oConnectionString = new CConnectionString(sOption);
				m_bRemoteConnection = m_oConnectionString.IsRemoteConnection;
				m_oRemoteParam = m_oConnectionString.RemoteConectionParam;
				m_oDirectParam = m_oConnectionString.DirectConectionParam;
			}
			else if (sOpCode == "X400")
			{
				this.CustomerAddrX400 = sOption;
			}
			else
			{
				// Unknown codes are logged rather than thrown, so parsing goes on with the next
				// line.
				CExceptionLogger.WriteException(ToString(), new Exception("Unidentified option : " + sOpCode), false);
			}
		}
		
		#endregion
		
	}
}
