using System;
using System.Collections;
using System.Text;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CMSIntegration
{
	/// <summary>
	/// Sends the start request to the station and reads its reply: login data, link identifier, and
	/// customer details.
	/// </summary>
	public class CRPSStart:CCMSMessageHandler
	{
		private bool	m_bCMSAlreadyConnected;
		private String	m_sUserName;
		private String	m_sPassword;
		private String	m_sLinkIdentifier;

		#region Public Properties
		
		/// <summary>
		/// Property that indicates if the CMS was already connected when
		/// the Connect request was made by the local PTT.
		/// </summary>
		public bool CMSAlreadyConnected
		{
			get { return m_bCMSAlreadyConnected;}
			set { m_bCMSAlreadyConnected = value;}
		}

		public String UserName
		{
			set { m_sUserName = value;}
			get { return m_sUserName;}
		}

		public String Password
		{
			set { m_sPassword = value;}
			get { return m_sPassword;}
		}

		public String LinkIdentifier
		{
			set{ m_sLinkIdentifier = value;}
			get { return m_sLinkIdentifier;}
		}
		#endregion

		public CRPSStart(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType,
			IEnvironment oEnv):
			base(oConnectionTypeProcessor,oMessageType, oEnv)
		{
			m_bCMSAlreadyConnected	= false;
			m_sUserName				= null;
			m_sPassword				= null;
			m_sLinkIdentifier		= null;
		}
		public void SendRPSStartMessage()
		{
			// Logging is best effort, so a logging failure never affects the message already sent.
			this.SendMessage((ArrayList)null,false);
			try
			{
				m_oCMSMessageHandler.MessagesLog.RecordLog(ToString());
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Method that process the reply received by the CMS and updates
		/// the necessary data structures
		/// </summary>
		/// <param name="oMessageRules"></param>
		protected override bool ProcessREPLY(CMessageRules oMessageRules)
		{
			// Call the method in base to process the reply and get data (login, access information etc) 
			bool bSuccess = false;
			bSuccess = base.ProcessREPLY(oMessageRules);
			
			// Process the data received now
			if(bSuccess && !oMessageRules.MessageObject.IsContinueFlagSet)
			{
				int iDataPos = 0;
				String sData = "";

				String sCustomerContractId ="";
				String sCustomerCallBackNr ="";
				String sCustomerEMailAddr = "";
				String sCustomerX400Addr = "";
				
	
			    iDataPos = ReplyDataOffset();

				// Check if the login if fresh or a duplicate request
				if(oMessageRules.MessageObject.StatusType == (byte) StatusTypeEnums.CR_CONNECTED)
				{
					CMSAlreadyConnected = true;
				}
				else
				{
					CMSAlreadyConnected = false;
				}

				// Get the User name to login
				iDataPos = oMessageRules.GetString(ref sData, iDataPos);
				m_sUserName = sData;
			
				// Get the Password
				iDataPos = oMessageRules.GetString(ref sData, iDataPos);
				m_sPassword = sData;

				// Get the Link Identifier 
				iDataPos = oMessageRules.GetString(ref sData, iDataPos);
				m_sLinkIdentifier = sData;

				// Get the rest of the RPS start reply fields
				iDataPos = oMessageRules.GetString(ref sCustomerContractId, iDataPos);
				iDataPos = oMessageRules.GetString(ref sCustomerX400Addr, iDataPos);
				iDataPos = oMessageRules.GetString(ref sCustomerEMailAddr, iDataPos);
				iDataPos = oMessageRules.GetString(ref sCustomerCallBackNr, iDataPos);

				// update the COptionFileParser.
				if(((CMagicPanelCMSHandler)this.ConnectionTypeProcessor.CommunicationHandler).OptionsFileParser != null)
				{
					try
					{
						COptionFileParser optionFileParser = ((CMagicPanelCMSHandler)ConnectionTypeProcessor.CommunicationHandler).OptionsFileParser;
						optionFileParser.SetOption("X400",sCustomerX400Addr);
						optionFileParser.SetOption("-cb",sCustomerCallBackNr);
						optionFileParser.SetOption("-xv",sCustomerContractId);
						optionFileParser.SetOption("-xe",sCustomerEMailAddr);
						// The link identifier is fed in as the "-cl" connection string, which
						// replaces the remote and direct parameters.
						optionFileParser.SetOption("-cl",m_sLinkIdentifier);
						// Reached only when every SetOption call above succeeded. Any exception
						// skips this flag and is swallowed.
						optionFileParser.CustomerInfoUpdated = true;

					}
					catch(Exception)
					{
					}
				}
			}
			return bSuccess;
		}

		public override String ToString()
		{
			return(m_oEnv.GetResource(93635));
		}


	}
}
