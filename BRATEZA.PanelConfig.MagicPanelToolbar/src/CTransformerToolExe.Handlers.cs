using System;
using System.Collections;
using Ixdalin.BT.RPS.Service.Trafo;
using Ixdalin.HistoryViewer.Data;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.TransformerToolMessages;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	/// <summary>
	/// The OK button and the replies of the transformer tool: from panel 2.8 the trafo service
	/// transforms the file; before it the transformer tool program does (first asked for its
	/// versions when the dialog loads, then for the transformation when OK is pressed).
	/// </summary>
	public partial class CTransformerToolEXE
	{
		///// <summary>
		///// Transforms the file to binary with the selected version.
		///// </summary>
		///// <param name="sender">object ptr</param>
		///// <param name="e">event arguments</param>
		private void m_obtn_ok_Click(object sender, System.EventArgs e)
		{
			m_obtn_ok.Enabled = false;

			if (m_oEnv.IsPanel_2_8_And_Above)
			{
				CTreeNodePanel oPanelNode = (m_oPanelList.SelectedItem as CComboBoxItemsClass)?.SaveObject as CTreeNodePanel;
				iDllIndex = (int)((CComboBoxItemsClass)m_ocmb_VersionSetting.SelectedItem).SaveObject;

				BlankMessage = new CBlankMessage();
				BlankMessage.Show();
				BlankMessage.m_oTextBox.Text = m_oEnv.GetResource(93550);
				BlankMessage.Refresh();

				TransformToBinarySettings oSettings = new TransformToBinarySettings
				{
					TrafoIndex = iDllIndex,
					XmlPath = FileName,
					DestinationPath = TempPath,
					TransformMode = m_oEnv.SinglePanelMode ? TransformToBinaryMode.LocalConfig : TransformToBinaryMode.NetConfig,
					NetGroup = oPanelNode?.NetGroup ?? 0,
					NetNode = oPanelNode?.NetNode ?? 0
				};
				_trafoServer.TransformXmlToBinary(oSettings, handleConversionSucceeded, handleConversionFailed);
			}
			else
			{
				CMagicPanelTransformerToolCommHandler oMagicPanelTransformerToolCommHandler = (CMagicPanelTransformerToolCommHandler)m_oEnv.GetObject(CMagicPanelTransformerToolCommHandler.TransformerToolManager);
				CTransformerInitMessage oTransformerInitMessage = (CTransformerInitMessage)oMagicPanelTransformerToolCommHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransformerTool).GetMessageProcessor(((byte)(m_oEnv.SinglePanelMode ? 1 : 7)).ToString());

				// The init message now opens a transformation with the selected version.
				m_bVersionInfoMode = false;
				oTransformerInitMessage.VersionInfoMode = false;
				oTransformerInitMessage.FileName = FileName;
				oTransformerInitMessage.VersionNumberToUse = CBasicHelperClass.SafeTrim(m_sTransformerToolVersionNumber) != "" ? m_sTransformerToolVersionNumber : oTransformerInitMessage.DefaultVersionNumber;

				m_oTransformerBlankMessage = new CBlankMessage();
				m_oTransformerBlankMessage.Show();
				m_oTransformerBlankMessage.m_oTextBox.Text = m_oEnv.GetResource(93550);
				m_oTransformerBlankMessage.Refresh();
				oMagicPanelTransformerToolCommHandler.WaitMessage = m_oTransformerBlankMessage;

				oMagicPanelTransformerToolCommHandler.StartCommunication();
			}
		}

		/// <summary>
		/// Replies of the transformer tool program: the version information asked for at load,
		/// the init of a transformation (the file is then sent), and the transformation's result.
		/// </summary>
		/// <param name="oMessageProcessor">Message Processor sending this.</param>
		/// <param name="oData">Any data from the Message Processor.</param>
		public void OnSuccess_Init(CMessageProcessor oMessageProcessor, Object oData)
		{
			// User Request to stop communication.
			if (m_bStopCommunication)
			{
				return;
			}

			CConnectionTypeProcessor oConnectionTypeProcessor = oMessageProcessor.ConnectionTypeProcessor;
			CCommunicationHandler oCommunicationHandler = oConnectionTypeProcessor.CommunicationHandler;
			CToBinary oToBinary = (CToBinary)oConnectionTypeProcessor.GetMessageProcessor(((byte)3).ToString());

			if (oMessageProcessor is CTransformerInitMessage oTransformerInitMessage)
			{
				if (m_bVersionInfoMode)
				{
					CloseTransformerBlankMessage(oCommunicationHandler);

					// Fill the version selection: the default version, then the versions the tool lists.
					m_ocmb_VersionSetting.Items.Clear();
					m_ocmb_VersionSetting.Items.Add(oTransformerInitMessage.DefaultVersionNumber);
					if (oData is CInitContainerV2 oInitContainer)
					{
						ArrayList oEntries = new ArrayList();
						oInitContainer.GetSubEntry(null, null, false, false, oEntries);
						foreach (CSubEntry oEntry in oEntries)
						{
							m_ocmb_VersionSetting.Items.Add(oEntry);
						}
					}
					m_ocmb_VersionSetting.SelectedIndex = 0;
					m_ocmb_VersionSetting.Enabled = m_ocmb_VersionSetting.Items.Count > 1;
					m_ogrp_TransformerToolSetting.Enabled = true;
					m_ogrp_FileToBeTransformed.Enabled = true;
					m_oResultsGroupBox.Enabled = true;

					// The tool is started again for the transformation.
					oToBinary.DropConnection();
					oCommunicationHandler.StopCommunication();
					m_obtn_ok.Enabled = true;
				}
				else
				{
					oToBinary.OnSuccessDelegate = new CCommunicationDelegates.OnSuccess(this.ExternalOnSuccess);
					oToBinary.OnErrorDelegate = new CCommunicationDelegates.OnError(this.ExternalOnError);
					oToBinary.SendTransformMessage(oTransformerInitMessage.FileName, true);
				}
			}
			else if (oData is CFileInformation oFileInformation)
			{
				CloseTransformerBlankMessage(oCommunicationHandler);

				int iResource = oFileInformation.Errors ? 93546 : (oFileInformation.ErrorsWarningsGenerated ? 93544 : 93545);
				m_oResults.Items.Add(FileName + " - " + m_oEnv.GetResource(iResource));
				m_oLogFiles.Add(oFileInformation.ErrorFileName);

				oToBinary.DropConnection();
				try
				{
					oCommunicationHandler.StopCommunication();
				}
				catch (Exception)
				{
				}
				m_obtn_ok.Enabled = true;
			}
		}

		private void CloseTransformerBlankMessage(CCommunicationHandler oCommunicationHandler)
		{
			oCommunicationHandler.WaitMessage = null;
			if (m_oTransformerBlankMessage != null)
			{
				m_oTransformerBlankMessage.Close();
				m_oTransformerBlankMessage = null;
			}
		}
	}
}
