/*
 * Turns security mode on for one toolbar button and, for another, saves the default configuration
 * XML and turns security mode off only when that save succeeds. The base handler runs first for
 * every tag, and any other tag returns false.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelConstants;

using System.Collections.Generic;
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// Summary description for CSetSecurity.
	/// </summary>
	public class CSetSecurity:CToolBarButtonOperation
	{
		public CSetSecurity(IEnvironment Env):base(Env)
		{
			
		}

		public override bool ProcessButton(string ButtonTag,System.Collections.SortedList DataToBePassed)
		{
			string sFilePath;
			bool Success = false;
			base.ProcessButton(ButtonTag,DataToBePassed);
			if(ButtonTag == MagicPanelSpecificButtonTags.SetSecurity)
			{
				m_oEnv.m_bSecurityMode = true;
				Success = true;
			}
			else if(ButtonTag == MagicPanelSpecificButtonTags.SaveSecurity)
			{
				// The two environment strings are joined directly, with no path separator inserted
				// between them.
				sFilePath = m_oEnv.m_sDefaultXMLFile+m_oEnv.m_sDefaultConfigXMLFileName;
				Success = ((CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite)).SaveDefaultXMLFile(sFilePath);
				if(Success == true)
				{
					m_oEnv.m_bSecurityMode = false;
				}
			}
			return Success;
		}																				  
	}

}
