using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Trafo;
using Ixdalin.BT.RPS.Service.Trafo;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.CommunicationCommon;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.TransformerToolMessages;
using BRATEZA.UTIL;
using BRATEZA.PanelConfig.Common.Extension;
using Ixdalin.HistoryViewer.Data;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	public partial class CTransformerToolEXE : CGeneralForm
	{
		private int iDllIndex;
		private CBlankMessage BlankMessage;
		private CTransformConfiguration m_oTransformConfiguration;
		private string m_sToolExe;
		private string m_sTempPath;
		private string m_sFileName;
		private string m_sFlags;
		private readonly ITrafoServer _trafoServer;
		private readonly ITranslation _translation;
		public CTransformConfiguration TransformConfigurationObject
		{
			set
			{
				this.m_oTransformConfiguration = value;
			}
		}

		///// <summary>
		///// Getter/setter of the executable name.
		///// </summary>
		public string ToolEXE
		{
			get
			{
				return m_sToolExe;
			}
			set
			{
				m_sToolExe = value;
			}
		}

		///// <summary>
		///// Getter/setter of the temporary folder name.
		///// </summary>
		public string TempPath
		{
			get
			{
				return m_sTempPath;
			}
			set
			{
				m_sTempPath = value;
			}
		}

		///// <summary>
		///// Getter/setter of the file name.
		///// </summary>
		public string FileName
		{
			get
			{
				return m_sFileName;
			}
			set
			{
				m_sFileName = value;
			}
		}

		/// <summary>
		/// Standard constructor.
		/// </summary>
		public CTransformerToolEXE(BRATEZA.PanelConfig.Common.IEnvironment oEnv) : base(oEnv)
		{
			m_bVersionInfoMode = true;
			m_oTransformConfiguration = null;
			m_sToolExe = null;
			m_sFlags = null;
			m_sTransformerToolVersionNumber = "";
			m_oTransformerBlankMessage = null;
			m_bStopCommunication = false;
			// The delegates are built before InitializeComponent so they exist before any callback
			// can use them.
			m_oOnError = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError(OnError_Init);
			m_oOnSuccess = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnSuccess(OnSuccess_Init);
			InitializeComponent();
			m_oLogFiles = new ArrayList();
			m_oLogFiles.Clear();
			m_oLogFiles.TrimToSize();
			// The trafo server and translation services are resolved once, here, and used for the
			// life of the form.
			_trafoServer = ServiceLocator.GetService<ITrafoServer>();
			_translation = ServiceLocator.GetService<ITranslation>();
		}

		///// <summary>
		///// Private membere variable used for version info request.
		///// </summary>
		private bool m_bVersionInfoMode;
		private CBlankMessage m_oTransformerBlankMessage;
		private string m_sTransformerToolVersionNumber;
		private BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError m_oOnError;
		private BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnSuccess m_oOnSuccess;
		private bool m_bStopCommunication;
		private ArrayList m_oLogFiles;

		///// <summary>
		///// Browse function for FileToBeTransformed.
		///// </summary>
		///// <param name="sender">object ptr</param>
		///// <param name="e">event arguments</param>
		private void m_obtn_Browse_Click(object sender, System.EventArgs e)
		{
			// "Open file" dialog box is opened
			OpenFileDialog obrowse = new OpenFileDialog();

			obrowse.Title = this.Text;

			obrowse.CheckPathExists = true;
			obrowse.CheckFileExists = true;
			obrowse.Multiselect = false;
			obrowse.ValidateNames = true;

			obrowse.Filter = "XML Files|*.xml|All Files|*.*";
			obrowse.FilterIndex = 0;

			// The file name is stored only when the user confirms the dialog.
			if (obrowse.ShowDialog() == DialogResult.OK && obrowse.FileName != null)
			{
				FileName = obrowse.FileName;
				m_otxt_FileToBeTransformed.Text = FileName;
			}
			obrowse.Dispose();
			obrowse = null;
		}

		///// <summary>
		///// Close out of the dialog.
		///// </summary>
		///// <param name="sender">object ptr</param>
		///// <param name="e">event arguments</param>
		private void m_obtn_Cancel_Click(object sender, System.EventArgs e)
		{
			// nothitng to be saved just a close operation is enough.
			Close();
		}

		///// <summary>
		///// Exteranlly accessible function of Panel software's WDPs OnSuccess delegate.
		///// </summary>
		///// <param name="oMessageProcessor">Message Processor sending this.</param>
		///// <param name="oData">Any data friom the Message Processor.</param>
		public virtual void ExternalOnSuccess(CMessageProcessor oMessageProcessor, Object oData)
		{
			// BeginInvoke runs the handler on the form's UI thread. EndInvoke then blocks the
			// calling communication thread until that handler has finished, so the callback can
			// touch controls.
			EndInvoke(BeginInvoke(m_oOnSuccess,
				new Object[] {oMessageProcessor, oData}));
		}

		/// <summary>
		/// Uses the connection Type process to determine which Message processes failed to be Queued.
		/// </summary>
		/// <param name="oMessageProcessor"></param>
		/// <param name="oData"></param>
		/// <param name="oErrorCode"></param>
		public void OnError_Init(CMessageProcessor oMessageProcessor, byte oErrorCode, Object oData)
		{
			// User Request to stop communication.
			if(m_bStopCommunication)
			{
				// Once closing has set m_bStopCommunication, errors are ignored so the handler
				// does not act on a form that is going away.
				return;
			}

			try
			{
				// The wait message is detached from the handler before it is closed here.
				oMessageProcessor.ConnectionTypeProcessor.CommunicationHandler.WaitMessage = null;

				if(m_oTransformerBlankMessage != null)
				{
					m_oTransformerBlankMessage.Close();
					m_oTransformerBlankMessage = null;
				}
			}
				// Catch for stop communication.
			catch(Exception)
			{
			}

			// Check for main message processor for timeout. If that is not successful, then no need to move on.
			if(oMessageProcessor.MessageType.MessageType == 1)
			{
				try
				{
					oMessageProcessor.ConnectionTypeProcessor.CommunicationHandler.StopCommunication();
				}
					// Catch for stop communication.
				catch(Exception)
				{
				}

				// Main Connection message means TransformerTool Server Application is either not opened or the version of it is too low
				CMessageBox.Show(m_oEnv.GetResource(93547), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Close();
				return;
			}
			else if(oMessageProcessor.MessageType.MessageType == 3)
			{
				CTransformerInitMessage oTransformerInitMessage = null;
				CToBinary oToBinary = (CToBinary)oMessageProcessor;
				CConnectionTypeProcessor oConnectionTypeProcessor = oMessageProcessor.ConnectionTypeProcessor;
				// The init processor registered under key "1" is looked up only to get the file
				// name for the result entry.
				oTransformerInitMessage = (CTransformerInitMessage)oConnectionTypeProcessor.GetMessageProcessor(((byte)1).ToString());


				// Clean up
				oToBinary.DropConnection();

				m_oResults.Items.Add(oTransformerInitMessage.FileName + " - " + m_oEnv.GetResource(93546));
				// Each entry in m_oResults has a matching entry at the same index in m_oLogFiles.
				// An empty string marks a result with no log, so the double-click handler opens
				// nothing for it.
				m_oLogFiles.Add("");

				// Stop Communication.
				try
				{
					oMessageProcessor.ConnectionTypeProcessor.CommunicationHandler.StopCommunication();
					// OK is re-enabled only if StopCommunication did not throw.
					m_obtn_ok.Enabled = true;
				}
					// Catch for stop communication.
				catch(Exception)
				{
				}
			}
		}

		///// <summary>
		///// Exteranlly accessible function of Panel software's WDPs OnError delegate.
		///// </summary>
		///// <param name="oMessageProcessor">Message Processor sending this.</param>
		///// <param name="oData">Any data friom the Message Processor.</param>
		///// <param name="oErrorCode">Error flag given by the processor.</param>
		public virtual void ExternalOnError(CMessageProcessor oMessageProcessor, byte oErrorCode, Object oData)
		{
			// This uses the same marshalling as ExternalOnSuccess: the error handler runs on the
			// UI thread while the caller waits.
			EndInvoke(BeginInvoke(m_oOnError,
				new Object[] {oMessageProcessor, oErrorCode, oData}));
		}

		///// <summary>
		///// Setup the executable name
		///// to display on the dialog.
		///// </summary>
		///// <param name="sender">object ptr</param>
		///// <param name="e">event args</param>
		private void CTransformerToolEXE_Load(object sender, System.EventArgs e)
		{
			CNetworkChecks oNetworkChecks = new CNetworkChecks(m_oEnv);
			CTransformerInitMessage oTransformerInitMessage = null;
			CMagicPanelTransformerToolCommHandler oMagicPanelTransformerToolCommHandler = new CMagicPanelTransformerToolCommHandler(m_oEnv, 1000, CMagicPanelTransformerToolCommHandler.TransformerToolManager);
			List<IConfigurationNode> oPanelNodes = new List<IConfigurationNode>();

			// Fill the panel list with all panel nodes.
			oNetworkChecks.GetAllPanelNodes(oPanelNodes, m_oEnv.m_oSubNodes[0]);
			foreach (CTreeNodePanel oPanelNode in oPanelNodes)
			{
				CComboBoxItemsClass oPanelItem = null;
				if (m_oEnv.SinglePanelMode)
				{
					oPanelItem = new CComboBoxItemsClass(oPanelNode, oPanelNode);
				}
				else
				{
					// Outside single panel mode the network node is added to the text so that
					// panels with the same name can be told apart.
					oPanelItem = new CComboBoxItemsClass(oPanelNode.ToString() + " (" + oPanelNode.NetworkNode.ToString() + ")", oPanelNode);
				}
				m_oPanelList.Items.Add(oPanelItem);
			}
			if (m_oPanelList.Items.Count > 0)
			{
				m_oPanelList.SelectedIndex = 0;
			}
			// The panel choice is locked in single panel mode, and also when no panel nodes were
			// found.
			if (m_oEnv.SinglePanelMode || m_oPanelList.Items.Count <= 0)
			{
				m_oPanelList.Enabled = false;
			}

			// Browsing for a file is only allowed outside networked mode.
			if (m_oEnv.NetworkedMode)
			{
				// Browsing is disabled in networked mode, so the file comes only from FileName as
				// set by the caller.
				m_obtn_Browse.Enabled = false;
			}
			else
			{
				m_obtn_Browse.Enabled = true;
			}

			// Make sure the temporary folder exists.
			if (!Directory.Exists(TempPath))
			{
				try
				{
					Directory.CreateDirectory(TempPath);
				}
				catch (Exception oException)
				{
					// If the temporary folder cannot be created, the failure is only logged and
					// loading continues.
					CExceptionLogger.WriteException(this.ToString(), oException, false);
				}
			}

			if( m_oEnv.IsPanel_2_8_And_Above )
			{
				// enable controls
				m_ogrp_CommandLineParameters.Enabled = true;
				m_ogrp_FileToBeTransformed.Enabled = true;
				m_oResultsGroupBox.Enabled = true;
				// TransformerToolSetting.
				m_ogrp_TransformerToolSetting.Enabled = true;

				// Enable buttons.
				m_obtn_ok.Enabled = true;
				// From panel 2.8 onward the executable and command line groups are hidden, and the
				// trafo service is used instead of the old executable.
				m_ogrp_Executable.Visible = false;
				m_ogrp_CommandLineParameters.Visible = false;

				// Reposition controls
				m_ogrp_FileToBeTransformed.Anchor = AnchorStyles.Bottom;
				m_oResultsGroupBox.Anchor = AnchorStyles.Bottom;
				m_ogrp_TransformerToolSetting.Anchor = AnchorStyles.Bottom;
				m_obtn_ok.Anchor = AnchorStyles.Bottom;
				m_obtn_Cancel.Anchor = AnchorStyles.Bottom;
				// The dialog shrinks by the height of the two groups hidden above. For example,
				// groups of 60 and 50 pixels make the form 110 pixels shorter. The bottom anchors
				// keep the remaining controls at the bottom edge.
				this.Height -= m_ogrp_Executable.Height + m_ogrp_CommandLineParameters.Height;

				// Fill version selection with all found trafos.
				foreach ( TrafoInfo trafoInfo in _trafoServer.Enumerate( 0u ) )
				{
					// The display text is the first three version components plus "*" for the best
					// match, e.g. "2.8.1*". The item's value is the trafo index, not the text.
					m_ocmb_VersionSetting.Items.Add( new CComboBoxItemsClass( trafoInfo.Version.ToString( 3 ) + ( trafoInfo.IsBestMatch ? "*" : "" ), trafoInfo.Index ) );
				}
				if ( m_ocmb_VersionSetting.Items.Count > 0 )
				{
					// Select the first version in the list.
					m_ocmb_VersionSetting.SelectedIndex = 0;
					// The version list can be changed only when there is more than one choice.
					// With a single entry it stays selected and disabled.
					m_ocmb_VersionSetting.Enabled = m_ocmb_VersionSetting.Items.Count > 1;
				}

				m_otxt_CommandLineParameters.Text = TempPath;

				m_otxt_FileToBeTransformed.Text = FileName;
			}
			// otherwise use old TransformerTool EXE.
			else
			{
				oMagicPanelTransformerToolCommHandler.DummyObject = true;
				oMagicPanelTransformerToolCommHandler.CreateAllObjects();

				// TempPath is appended directly after -w with no space. For example, TempPath
				// "C:\Tmp" gives "-t -s- -x -wC:\Tmp". Trim only affects whitespace at the ends.
				m_sFlags = "-t -s- -x -w" + TempPath;
				m_sFlags = m_sFlags.Trim();

				oMagicPanelTransformerToolCommHandler.ExeFlags = m_sFlags;

				if(m_oEnv.SinglePanelMode)
				{
					// The message processor key depends on the panel mode: "1" in single panel
					// mode, "7" otherwise.
					oTransformerInitMessage = (CTransformerInitMessage)oMagicPanelTransformerToolCommHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransformerTool).GetMessageProcessor(((byte)1).ToString());
				}
				else
				{
					oTransformerInitMessage = (CTransformerInitMessage)oMagicPanelTransformerToolCommHandler.GetConnectionTypeProcessor(MessageHandlerTypes.TransformerTool).GetMessageProcessor(((byte)7).ToString());
				}
				oTransformerInitMessage.VersionInfoMode = true;

				oTransformerInitMessage.OnSuccessDelegate = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnSuccess(this.ExternalOnSuccess);
				oTransformerInitMessage.OnErrorDelegate = new BRATEZA.PanelConfig.CommunicationCommon.CCommunicationDelegates.OnError(this.ExternalOnError);

				// The wait window is shown and handed to the handler before StartCommunication, so
				// the error path and closing can find it and close it.
				m_oTransformerBlankMessage = new CBlankMessage();
				m_oTransformerBlankMessage.Show();
				m_oTransformerBlankMessage.m_oTextBox.Text = m_oEnv.GetResource(93550);
				m_oTransformerBlankMessage.Refresh();
				oMagicPanelTransformerToolCommHandler.WaitMessage = m_oTransformerBlankMessage;

				// Guarateed communication
				oMagicPanelTransformerToolCommHandler.StartCommunication();

				// Display executable file full path.
				m_otxt_Executable.Text = ToolEXE;

				m_otxt_CommandLineParameters.Text = m_sFlags;

				m_otxt_FileToBeTransformed.Text = FileName;
				this.Refresh();
			}
		}

		///// <summary>
		///// Close the dialog.
		///// </summary>
		///// <param name="sender">object ptr</param>
		///// <param name="e">event arguments</param>
		private void CTransformerToolEXE_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CMagicPanelTransformerToolCommHandler oMagicPanelTransformerToolCommHandler = null;

			// Set the flag for stopping communicaiton.
			m_bStopCommunication = true;

			// Stop Communication with Transformer Service
			try
			{
				oMagicPanelTransformerToolCommHandler = (CMagicPanelTransformerToolCommHandler)m_oEnv.GetObject(CMagicPanelTransformerToolCommHandler.TransformerToolManager);

				if(oMagicPanelTransformerToolCommHandler != null)
				{
					oMagicPanelTransformerToolCommHandler.StopCommunication();
				}
			}
			catch(Exception)
			{
			}

			// Finish up the Blank message intializing.
			try
			{
				if(m_oTransformerBlankMessage != null)
				{
					m_oTransformerBlankMessage.Close();
					m_oTransformerBlankMessage = null;
				}
			}
			catch(Exception)
			{
			}

			// Close Blank Message.
			BlankMessage?.Close();
			BlankMessage = null;
			m_oLogFiles.Clear();
			// This clears the configuration's reference to the form, so the closed dialog is no
			// longer reachable from it.
			m_oTransformConfiguration.ToolExeForm = null;
		}

		/// <summary>
		/// Selection of transformer tool version change function
		/// </summary>
		/// <param name="sender">object ptr</param>
		/// <param name="e">event args</param>
		private void m_ocmb_VersionSetting_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if ( m_ocmb_VersionSetting.SelectedItem != null )
			{
				// This stores the displayed text, so a trailing "*" for the best match is part of
				// the stored value.
				m_sTransformerToolVersionNumber = m_ocmb_VersionSetting.SelectedItem.ToString();
			}
		}

		///// <summary>
		///// Open up a file viewer with the selected entry in the result list if it is a file.
		///// </summary>
		///// <param name="sender">Object from where the call is invoked.</param>
		///// <param name="e">Any data that needs to be passed.</param>
		private void m_oResults_DoubleClick(object sender, System.EventArgs e)
		{
			if(m_oResults.SelectedIndex >= 0)
			{
				string sLogFile = null;

				try
				{
					// This reads the log path at the same index as the selected result. If the two
					// lists ever fall out of step, the catch turns the bad index into "no log"
					// instead of an exception.
					sLogFile = m_oLogFiles[m_oResults.SelectedIndex].ToString();
				}
				catch(Exception)
				{
					sLogFile = null;
				}

				sLogFile = CBasicHelperClass.SafeTrim(sLogFile);
				// Only a non-blank path opens the viewer. Results added with an empty log entry
				// are skipped here.
				if(sLogFile != "")
				{
					new CFileViewer(m_oEnv) {FileName = sLogFile}.ShowDialog();
				}
			}
		}

		/// <summary>
		/// Performs UI update following successful text-to-binaryconversion.
		/// </summary>
		/// <param name="result">The result of the conversion.</param>
		private void TransformToBinarySuccessAction(TransformResult result)
		{
			// Any warnings select a different result text than a clean conversion does.
			string resultString = result.CountWarnings > 0 ? _translation.GetString("93544") : _translation.GetString("93545");
			m_oResults.Items.Add(FileName + " - " + resultString);
			// The log path is added right after the result line to keep the two lists aligned by
			// index.
			m_oLogFiles.Add(result.LogPath);
			BlankMessage.Close();
			m_obtn_ok.Enabled = true;
		}

		/// <summary>
		/// Perfoms UI update following conversion failure.
		/// </summary>
		/// <param name="result">The result of the conversion.</param>
		private void TransformToBinaryFailureAction(TransformResult result)
		{
			m_oResults.Items.Add(FileName + " - " + _translation.GetString("93546"));
			// A failed conversion still records its log path, so the user can open the log by
			// double-clicking.
			m_oLogFiles.Add(result.LogPath);
			BlankMessage.Close();
			m_obtn_ok.Enabled = true;
		}

		/// <summary>
		/// Success action delegate.
		/// </summary>
		/// <param name="_">Meaningless parameter to satisfy the delegate signature.</param>
		private void handleConversionSucceeded(TransformResult _)
		{
			// The conversion callbacks may arrive off the UI thread. InvokeIfRequired moves the UI
			// update onto it.
			this.InvokeIfRequired(() => TransformToBinarySuccessAction(_), false);
		}

		/// <summary>
		///  Failure action delegate.
		/// </summary>
		/// <param name="_">Meaningless parameter to satisfy the delegate signature.</param>
		private void handleConversionFailed(TransformResult _)
		{
			// This marshals the failure update onto the UI thread in the same way.
			this.InvokeIfRequired(() => TransformToBinaryFailureAction(_), false);
		}
	}
}
