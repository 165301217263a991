/*
 * Battery controller node dialog that, when loaded, picks the advanced dialog's resx file from the
 * node's properties and wires Ctrl+Alt+B to open that advanced dialog. The shortcut is wired only
 * when the current dialog is not itself the advanced one. DisposeDialogEvents repeats the same
 * test so the handler added on load is removed.
 */
using System;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;


namespace BRATEZA.PanelConfig.MagicPanelGUI
{
	/// <summary>
	/// Summary description for CBatteryControllerModuleDlg.
	/// </summary>
	public class CBatteryControllerModuleDlg : CDefaultDialog
	{
		/// <summary>
		/// Default advanced resx, kept unless the node supplies a value that is found and ends in
		/// ".resx".
		/// </summary>
		string m_sAdvancedDialogRESX = "BatteryModAdvDlg.resx";

		/// <summary>
		/// Constructor
		/// </summary>
		public CBatteryControllerModuleDlg(IEnvironment Env)
			:base(Env)
		{
		}


		protected override void CNodeDialog_Load(object sender, EventArgs e)
		{
			base.CNodeDialog_Load(sender, e);
			string sFile = m_oTreeNode.m_oDefaultNode.GetProperty(BRATEZA.PanelConfig.Common.DefaultProperties.ppAdvDialogFiles);
			if(sFile != "NOT_FOUND")
			{
				if(sFile.EndsWith(".resx"))
				{
					m_sAdvancedDialogRESX = sFile;
				}
			}

			// On CTRL+ALT+B the advanced battery charger module window is opened.
			this.KeyPreview = true;

			// Skipping this when the shown dialog already uses the advanced resx stops Ctrl+Alt+B
			// from opening it again over itself.
			if(m_oTreeNode.UsedRESXfile != m_sAdvancedDialogRESX)
			{
				this.KeyDown+= new KeyEventHandler(CBatteryControllerModuleDlg_KeyDown);
			}

			if(!this.m_oEnv.IsUXTypeDialog)
			{
				this.btnOK.Text = this.m_oEnv.GetResource(90004);
				if(this.btnCancel != null)
				{
					this.btnCancel.Text = this.m_oEnv.GetResource(90003);
				}
			}
		}

		private void CBatteryControllerModuleDlg_KeyDown(object sender, KeyEventArgs e)
		{
			// Because KeyPreview is set on load, the form sees these keys even when a child
			// control has focus.
			if (e.Control==true && e.Alt==true && e.KeyValue==(int)System.Windows.Forms.Keys.B)
			{
				((CGenericNodeControl)this.m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl)).ShowDialogFor(this.m_oTreeNode, this.m_sAdvancedDialogRESX, true, null);
			}
		}

///---------------------------------------------------------------------

		///<summary>
		///Dispose object used in this CBatteryControllerModuleDlg window.
		///</summary>

		public override void DisposeDialogEvents()
		{
			// Same condition as on load, so the handler is removed only when it was added.
			if(m_oTreeNode.UsedRESXfile != m_sAdvancedDialogRESX)
			{
				this.KeyDown-= new KeyEventHandler(CBatteryControllerModuleDlg_KeyDown);
			}

			base.DisposeDialogEvents();
		}

	}
}
