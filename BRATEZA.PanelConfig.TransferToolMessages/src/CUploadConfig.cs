using System;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
	/// <summary>
	/// Reads the configuration of a panel into a file: the request (panel, network, file name) and
	/// its replies are those of the configuration download (CDownloadConfig, "Upload and
	/// GetConfig"); the panel writes the file, and the CMS hears of an upload.
	/// </summary>
	public class CUploadConfig : CDownloadConfig
	{
		public CUploadConfig(CConnectionTypeProcessor oConnectionTypeProcessor, CMessageType oMessageType, IEnvironment oEnv)
			: base(oConnectionTypeProcessor, oMessageType, oEnv)
		{
			m_bNoBaseCMSProcessing = true;
		}

		protected override bool ProcessREPLY(CMessageRules oMessageRules)
		{
			bool bSuccess = base.ProcessREPLY(oMessageRules);
			try
			{
				if (bSuccess && oMessageRules.MessageObject.StatusType == (byte)CPanelMessageResults.MSGSUCCESS
					&& m_oEnv.IsInCMSMode && CMSManager != null)
				{
					CMSManager.StatusMessages.ConfigUploaded();
				}
			}
			catch (Exception)
			{
			}
			return bSuccess;
		}
	}
}
