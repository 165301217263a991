/*
 * A toolbar operation that opens an external transformer tool dialog for the current node's file.
 * The constructor reads the tool's path from the registry. If that path is missing, clicking the
 * button does nothing. The dialog is created only while no instance is held; otherwise the
 * existing one is focused, and Dispose closes it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;
using BRATEZA.PanelConfig.MagicPanelCommunication;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
	public class CTransformConfiguration : BRATEZA.PanelConfig.Common.CToolBarButtonOperation
	{
		private string m_sTempPath;
		private string m_sToolExe;
		private CTransformerToolEXE m_oToolExe;

		public CTransformerToolEXE ToolExeForm
		{
			// Lets other code replace or clear the held dialog, which decides whether the next
			// click creates a new one.
			set{m_oToolExe=value;}
		}

		public CTransformConfiguration(BRATEZA.PanelConfig.Common.IEnvironment Env):base(Env)
		{
			m_sToolExe=null;
			m_sTempPath=null;
			m_oToolExe=null;

			m_sTempPath=CMagicPanelCommunicationHandler.TempFolderName;
			try
			{
				RegistryKey key=Microsoft.Win32.Registry.LocalMachine.OpenSubKey(CEnvironmentClass.CommunicationRegistryKeyPath);
				// A missing key or value makes this throw. The catch then sets the path to null,
				// which turns ProcessButton into a no-op.
				m_sToolExe=key.GetValue("TransformerToolExe").ToString();
			}
			catch (Exception)
			{
				m_sToolExe=null;
			}

		}
		
		public override bool ProcessButton(string ButtonTag, SortedList DataToBePassed)
		{
			bool bReturned=false;
			try
			{
				if(m_sToolExe!=null)
				{
					if(null==m_oToolExe)
					{
						m_oToolExe=new CTransformerToolEXE(m_oEnv);
						m_oToolExe.TempPath=m_sTempPath;
						m_oToolExe.ToolEXE=m_sToolExe;
						m_oToolExe.FileName=NodeControl.FullPathFileName;
						// The dialog receives this object, giving it a route back through
						// ToolExeForm.
						m_oToolExe.TransformConfigurationObject=this;
						m_oToolExe.ShowDialog();
					}
					else
						m_oToolExe.Focus();
				}
			}
			catch (Exception)
			{
				bReturned=false;
			}
			// bReturned is only ever assigned false, so every path returns false.
			return bReturned;

		}

		public override void Dispose()
		{
			try
			{
				if(m_oToolExe!=null)
					m_oToolExe.Close();
			}
			catch (Exception)
			{
			}

			m_oToolExe=null;

			base.Dispose ();
		}
	}
}
