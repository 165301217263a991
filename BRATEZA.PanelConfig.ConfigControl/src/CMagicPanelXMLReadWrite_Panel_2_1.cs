using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// The configuration reader/writer of the panels from 2.1 on, as the tree controller and the
	/// factory make it: it reads and writes as CMagicPanelXMLReadWrite does.
	/// </summary>
	public class CMagicPanelXMLReadWrite_Panel_2_1 : CMagicPanelXMLReadWrite
	{
		public CMagicPanelXMLReadWrite_Panel_2_1(IEnvironment oEnv) : base(oEnv)
		{
		}
	}
}
