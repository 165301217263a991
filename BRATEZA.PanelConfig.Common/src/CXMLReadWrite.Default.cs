using System.Linq;

namespace BRATEZA.PanelConfig.Common
{
	public partial class CXMLReadWrite
	{
		/// <summary>
		/// Saves the configuration being edited (with the security settings set in security mode) as
		/// the default configuration file, the one new configurations start from. False when there is
		/// no configuration.
		/// </summary>
		public bool SaveDefaultXMLFile(string sFileName)
		{
			var oRoot = m_oEnv?.m_oSubNodes.FirstOrDefault();
			return oRoot != null && SaveXMLFile(oRoot, sFileName);
		}
	}
}
