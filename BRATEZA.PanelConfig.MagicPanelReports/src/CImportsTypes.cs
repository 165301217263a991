/*
 * Shows imported items for one node in a maximized Crystal report viewer. On load, it copies three
 * columns of the rows passed to the constructor into the ImportedItems table of a MiscReportsData
 * set and binds that table to an ImportsData report. It then copies a logo file to a temporary
 * Logo_.jpg, loads its bytes into the Images table for the LogoReport subreport, fills the caption
 * parameters and hands the report to the viewer. The temporary copy paths are kept in fields so
 * Dispose can delete the copies when the form goes away.
 */
using System;
using System.ComponentModel;
using System.Data;
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.MagicPanelReports
{
	/// <summary>
	/// Summary description for CImportsTypes.
	/// </summary>
	public class CImportsTypes : CGeneralForm
	{
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Shown in the report as the sNodeData parameter.
		/// </summary>
		private string m_sNodeName = "";
		/// <summary>
		/// Path of the temporary copy made from the Bin logo; it stays empty unless Load finds
		/// Bin\Logo.jpg.
		/// </summary>
		private string m_sNFileName = "";
		/// <summary>
		/// Path of the temporary copy made from the Resources logo; it is set only when the Bin
		/// logo is absent.
		/// </summary>
		private string m_sNIxdalinLogoPath = "";

		CrystalDecisions.Windows.Forms.CrystalReportViewer m_oReportViewer;
		ImportsData m_oImportItems;
		System.Data.DataTable m_oDatasource;

		public CImportsTypes(IEnvironment env, System.Data.DataTable oTable, string sNodeName):base(env)
		{
			//
			// Required for Windows Form Designer support
			//			
			InitializeComponent();
			m_oEnv = env;			
			m_oImportItems = new ImportsData();
			if(oTable != null)
				m_oDatasource = oTable;
			m_sNodeName = sNodeName;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			/*delete the temporary file created for showing the logo in MIT print preview*/
			try
			{
				// File deletion runs before the disposing check, and any IO error is swallowed, so
				// base.Dispose is still reached.
				if(m_sNFileName != "" && System.IO.File.Exists(m_sNFileName))
					System.IO.File.Delete(m_sNFileName);
				if(m_sNIxdalinLogoPath != "" && System.IO.File.Exists(m_sNIxdalinLogoPath))
					System.IO.File.Delete(m_sNIxdalinLogoPath);
			}
			catch
			{}
			//end deletion
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}				
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (CImportsTypes));
			this.m_oReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer ();
			this.SuspendLayout ();
			// 
			// m_oReportViewer
			// 
			this.m_oReportViewer.ActiveViewIndex = -1;
			this.m_oReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources (this.m_oReportViewer, "m_oReportViewer");
			this.m_oReportViewer.Name = "m_oReportViewer";
			this.m_oReportViewer.SelectionFormula = "";
			this.m_oReportViewer.ViewTimeSelectionFormula = "";
			// 
			// CImportsTypes
			// 
			resources.ApplyResources (this, "$this");
			this.Controls.Add (this.m_oReportViewer);
			this.MaximizeBox = true;
			this.MinimizeBox = true;
			this.Name = "CImportsTypes";
			this.ShowInTaskbar = false;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler (this.CImportsTypes_Load);
			this.ResumeLayout (false);
		}
		#endregion

		#region Event Handling		

		private void CImportsTypes_Load(object sender, System.EventArgs e)
		{
			CDisplayMessages oLoadingStatus = null;
			try
			{
                oLoadingStatus = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
                // The loading message stays up during the whole load and is ended in the finally
                // block.
                oLoadingStatus.DisplaySpecialMessage(0);                
				MiscReportsData miscData = new MiscReportsData();
				DataTable dt = miscData.Tables["ImportedItems"];
				// Only NodeName, ElementType and LocalAddress are copied; any other columns of the
				// source table are ignored.
				foreach(DataRow oTemprow1 in m_oDatasource.Rows)
				{
					DataRow oTemprow = dt.NewRow();
					oTemprow["NodeName"] = oTemprow1["NodeName"];
					oTemprow["ElementType"] = oTemprow1["ElementType"];
					oTemprow["LocalAddress"] = oTemprow1["LocalAddress"];
					dt.Rows.Add(oTemprow) ;
				}
				// The item data is bound before the logo, so a logo failure still leaves a usable
				// report.
				m_oImportItems.SetDataSource(dt);
				//For the company logo
				string sImagePath = "";
				string sShippedLogoPath = "";
				System.IO.FileStream oFileStream = null;
				System.IO.BinaryReader binReader = null;
				try
				{
					DataTable dt1 = miscData.Tables["Images"];
					// A logo in Bin takes priority; the shipped one in Resources is the fallback.
					sImagePath = System.IO.Path.Combine(m_oEnv.m_sInstallationPath, "Bin", "Logo.jpg");
					sShippedLogoPath = System.IO.Path.Combine(m_oEnv.m_sInstallationPath, "Resources", "Logo.jpg");
					if(System.IO.File.Exists(sImagePath))
					{
						/*Copy the image present in the bin to a new temporary image and display in the report*/
						m_sNFileName = System.IO.Path.Combine(m_oEnv.m_sInstallationPath, "Bin", "Logo_.jpg");
						// The copy overwrites any leftover Logo_.jpg, and the report reads the
						// copy rather than the original file.
						System.IO.File.Copy(sImagePath,m_sNFileName,true);
						oFileStream = new System.IO.FileStream(m_sNFileName,System.IO.FileMode.Open);
					}
					else
					{
						/*Copy the shipped logo from the resource folder to a new temporary image and display in the report*/
						m_sNIxdalinLogoPath = System.IO.Path.Combine(m_oEnv.m_sInstallationPath, "Resources", "Logo_.jpg");
						System.IO.File.Copy(sShippedLogoPath,m_sNIxdalinLogoPath,true);
						oFileStream = new System.IO.FileStream(m_sNIxdalinLogoPath,System.IO.FileMode.Open);
					}
					binReader = new System.IO.BinaryReader(oFileStream);
					DataRow dr = dt1.NewRow();
					dr["CompanyLogo"] = "Logo";
					// The whole file is read in one call; the length is cast to int for ReadBytes.
					dr["ImageStore"] = binReader.ReadBytes((int)oFileStream.Length);
					dt1.Rows.Add(dr);
					// Errors in this block are logged by the inner catch only, so the report is
					// shown without a logo.
					m_oImportItems.OpenSubreport("LogoReport").SetDataSource(dt1);
				}
				catch(System.Exception ex)
				{
					//Write the error messages in a trace file
					CExceptionLogger.WriteException(this.ToString(),ex,true);
				}
				finally
				{
					// The reader is closed before the stream it wraps.
					if(binReader!=null)
						binReader.Close();
					if(oFileStream!=null)
						oFileStream.Close();
				}
				//End image display
				m_oImportItems.SetParameterValue("ExpImpItems",m_oEnv.GetResource(94103));
				m_oImportItems.SetParameterValue("SecuritySystems",m_oEnv.GetResource(92922));
				m_oImportItems.SetParameterValue("AccountInfo",m_oEnv.GetResource(92902));
				m_oImportItems.SetParameterValue("AccountData",m_oEnv.m_sAccountName);
				m_oImportItems.SetParameterValue("sNode",m_oEnv.GetResource(40202));
				m_oImportItems.SetParameterValue("sNodeData",m_sNodeName);
				// Two resources are joined with a space into one caption.
				m_oImportItems.SetParameterValue("ImpFrom",m_oEnv.GetResource(40273)+" "+m_oEnv.GetResource(84555));
				m_oImportItems.SetParameterValue("sElementType",m_oEnv.GetResource(40043));
				m_oImportItems.SetParameterValue("sLocalAdress",m_oEnv.GetResource (94104));
				// The viewer gets the report only after all parameters have been set.
				m_oReportViewer.ReportSource=m_oImportItems;
			}
			catch(System.IO.FileNotFoundException ex)
			{
				CExceptionLogger.WriteException(this.ToString(),ex,true);
				// A missing file shows a fixed resource message instead of the exception text.
				CMessageBox.Show(m_oEnv.GetResource(92581),m_oEnv.m_sGeneralCaption,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			}
			catch(System.Exception ex)
			{
				CExceptionLogger.WriteException(this.ToString(),ex,true);
				CMessageBox.Show(ex.ToString(),m_oEnv.m_sGeneralCaption,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
			
			}
			finally
			{
				// The null check covers a failure in GetObject before the message object was
				// obtained.
				if(oLoadingStatus!=null)
					oLoadingStatus.EndSpecialMessage();
			}
		}
		#endregion		
	}
}
