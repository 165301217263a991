/*
 * Shows the details of one failed panel message in a read-only Windows Forms dialog. The caller
 * passes the message number, message type, error code and error text to SetErrorDetails, which
 * only stores them in fields. The Load handler then copies those fields into the text boxes, so
 * SetErrorDetails has to be called before the form is shown. The error-type box gets one of two
 * resource strings, chosen by the sign of the error code.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
	/// <summary>
	/// Accepts parameters to display all the details of an error and displays
	/// them on the form.
	/// </summary>
	public class ErrorDialog : BRATEZA.PanelConfig.Common.CGeneralForm
	{
		private System.Windows.Forms.GroupBox m_ogrp_MessageDetails;
		private System.Windows.Forms.Label m_olbl_MessageNumber;
		private System.Windows.Forms.Label m_olbl_MessageType;
		private System.Windows.Forms.TextBox m_otxt_MessageNumber;
		private System.Windows.Forms.TextBox m_otxt_MessageType;
		private System.Windows.Forms.GroupBox m_ogrp_ErrorDetails;
		private System.Windows.Forms.Label m_olbl_ErrorType;
		private System.Windows.Forms.TextBox m_otxt_ErrorType;
		private System.Windows.Forms.Label m_olbl_ErrorNumber;
		private System.Windows.Forms.TextBox m_otxt_ErrorNumber;
		private System.Windows.Forms.RichTextBox m_otxt_Error;
		private System.Windows.Forms.Button m_obtn_OK;
		private System.Windows.Forms.Button m_obtn_Help;
		/// <summary>
		/// These values stay in the fields until ErrorDialog_Load copies them into the controls;
		/// setting them after the form has loaded does not update what is shown.
		/// </summary>
		private byte m_iMessageNumber;
		private string m_sMessageType;
		private int m_iErrorCode;
		private string m_sError;
		/// <summary>
		/// Holds designer components; Dispose releases it only when disposing is true and it is
		/// non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ErrorDialog(IEnvironment oEnv)
			: base(oEnv)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Unlike the other constructor, this one passes no environment to the base form, yet
		/// ErrorDialog_Load reads m_oEnv to look up resource strings.
		/// </summary>
		public ErrorDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets the error description that will be displayed on the
		/// Error Dialog.
		/// </summary>
		/// <param name="iMessageNumber">Number of the error message being processed during ts error.</param>
		/// <param name="sMessageType">Type of error message being processed during ts error.</param>
		/// <param name="iErrorCode">Errorcode returned by the panel.</param>
		/// <param name="sError">Descriptive text of the error.</param>
		public void SetErrorDetails(byte iMessageNumber, string sMessageType, int iErrorCode, string sError)
		{
			m_iMessageNumber = iMessageNumber;
			m_sMessageType = sMessageType;
			m_iErrorCode = iErrorCode;
			m_sError = sError;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDialog));
			this.m_ogrp_MessageDetails = new System.Windows.Forms.GroupBox();
			this.m_otxt_MessageType = new System.Windows.Forms.TextBox();
			this.m_otxt_MessageNumber = new System.Windows.Forms.TextBox();
			this.m_olbl_MessageType = new System.Windows.Forms.Label();
			this.m_olbl_MessageNumber = new System.Windows.Forms.Label();
			this.m_ogrp_ErrorDetails = new System.Windows.Forms.GroupBox();
			this.m_otxt_Error = new System.Windows.Forms.RichTextBox();
			this.m_otxt_ErrorNumber = new System.Windows.Forms.TextBox();
			this.m_olbl_ErrorNumber = new System.Windows.Forms.Label();
			this.m_otxt_ErrorType = new System.Windows.Forms.TextBox();
			this.m_olbl_ErrorType = new System.Windows.Forms.Label();
			this.m_obtn_OK = new System.Windows.Forms.Button();
			this.m_obtn_Help = new System.Windows.Forms.Button();
			this.m_ogrp_MessageDetails.SuspendLayout();
			this.m_ogrp_ErrorDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_ogrp_MessageDetails
			// 
			this.m_ogrp_MessageDetails.Controls.AddRange(new System.Windows.Forms.Control[] {
																							   this.m_otxt_MessageType,
																							   this.m_otxt_MessageNumber,
																							   this.m_olbl_MessageType,
																							   this.m_olbl_MessageNumber});
			resources.ApplyResources(this.m_ogrp_MessageDetails, "m_ogrp_MessageDetails");
			this.m_ogrp_MessageDetails.Name = "m_ogrp_MessageDetails";
			this.m_ogrp_MessageDetails.TabStop = false;
			// 
			// m_otxt_MessageType
			// 
			resources.ApplyResources(this.m_otxt_MessageType, "m_otxt_MessageType");
			this.m_otxt_MessageType.Name = "m_otxt_MessageType";
			this.m_otxt_MessageType.ReadOnly = true;
			// 
			// m_otxt_MessageNumber
			// 
			resources.ApplyResources(this.m_otxt_MessageNumber, "m_otxt_MessageNumber");
			this.m_otxt_MessageNumber.Name = "m_otxt_MessageNumber";
			this.m_otxt_MessageNumber.ReadOnly = true;
			// 
			// m_olbl_MessageType
			// 
			resources.ApplyResources(this.m_olbl_MessageType, "m_olbl_MessageType");
			this.m_olbl_MessageType.Name = "m_olbl_MessageType";
			// 
			// m_olbl_MessageNumber
			// 
			resources.ApplyResources(this.m_olbl_MessageNumber, "m_olbl_MessageNumber");
			this.m_olbl_MessageNumber.Name = "m_olbl_MessageNumber";
			// 
			// m_ogrp_ErrorDetails
			// 
			this.m_ogrp_ErrorDetails.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.m_otxt_Error,
																							  this.m_otxt_ErrorNumber,
																							  this.m_olbl_ErrorNumber,
																							  this.m_otxt_ErrorType,
																							  this.m_olbl_ErrorType});
			resources.ApplyResources(this.m_ogrp_ErrorDetails, "m_ogrp_ErrorDetails");
			this.m_ogrp_ErrorDetails.Name = "m_ogrp_ErrorDetails";
			this.m_ogrp_ErrorDetails.TabStop = false;
			// 
			// m_otxt_Error
			// 
			resources.ApplyResources(this.m_otxt_Error, "m_otxt_Error");
			this.m_otxt_Error.Name = "m_otxt_Error";
			this.m_otxt_Error.ReadOnly = true;
			// 
			// m_otxt_ErrorNumber
			// 
			resources.ApplyResources(this.m_otxt_ErrorNumber, "m_otxt_ErrorNumber");
			this.m_otxt_ErrorNumber.Name = "m_otxt_ErrorNumber";
			this.m_otxt_ErrorNumber.ReadOnly = true;
			// 
			// m_olbl_ErrorNumber
			// 
			resources.ApplyResources(this.m_olbl_ErrorNumber, "m_olbl_ErrorNumber");
			this.m_olbl_ErrorNumber.Name = "m_olbl_ErrorNumber";
			// 
			// m_otxt_ErrorType
			// 
			resources.ApplyResources(this.m_otxt_ErrorType, "m_otxt_ErrorType");
			this.m_otxt_ErrorType.Name = "m_otxt_ErrorType";
			this.m_otxt_ErrorType.ReadOnly = true;
			// 
			// m_olbl_ErrorType
			// 
			resources.ApplyResources(this.m_olbl_ErrorType, "m_olbl_ErrorType");
			this.m_olbl_ErrorType.Name = "m_olbl_ErrorType";
			// 
			// m_obtn_OK
			// 
			this.m_obtn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.m_obtn_OK, "m_obtn_OK");
			this.m_obtn_OK.Name = "m_obtn_OK";
			// 
			// m_obtn_Help
			// 
			resources.ApplyResources(this.m_obtn_Help, "m_obtn_Help");
			this.m_obtn_Help.Name = "m_obtn_Help";
			// 
			// ErrorDialog
			// 
			this.AcceptButton = this.m_obtn_OK;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.m_obtn_Help);
			this.Controls.Add(this.m_obtn_OK);
			this.Controls.Add(this.m_ogrp_ErrorDetails);
			this.Controls.Add(this.m_ogrp_MessageDetails);
			this.Name = "ErrorDialog";
			this.Load += new System.EventHandler(this.ErrorDialog_Load);
			this.m_ogrp_MessageDetails.ResumeLayout(false);
			this.m_ogrp_MessageDetails.PerformLayout();
			this.m_ogrp_ErrorDetails.ResumeLayout(false);
			this.m_ogrp_ErrorDetails.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Called on form load, to initialize the form and all its controls.
		/// </summary>
		private void ErrorDialog_Load(object sender, System.EventArgs e)
		{
			// populate the text boxes with the error details.
			m_otxt_MessageNumber.Text = m_iMessageNumber.ToString();
			m_otxt_ErrorNumber.Text = m_iErrorCode.ToString();
			m_otxt_MessageType.Text = CBasicHelperClass.SafeTrim(m_sMessageType);
			
			// A negative code selects the non-specified NACK text; zero or any positive code
			// selects the warning text. For example, -1 shows NACK and 3 shows warning.
			if(m_iErrorCode < 0)
			{
				// display a nonspecified NACK error
				m_otxt_ErrorType.Text = m_oEnv.GetResource(eResourceID.RESOURCE_ID_NONSPECIFIED_NACK);
			}
			else
			{
				// display an ACK type error
				m_otxt_ErrorType.Text = m_oEnv.GetResource(eResourceID.RESOURCE_ID_WARNING);
			}

			m_otxt_Error.Text = CBasicHelperClass.SafeTrim(m_sError);

			Refresh();
		}

	} // end of class ErrorDialog.

}
