using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// The configuration reader/writer of the panels from 2.1 on, as the tree controller and the
	/// factory make it: what it does besides CMagicPanelXMLReadWrite is not in the codebase, so it
	/// reads and writes as that one does.
	/// </summary>
	public class CMagicPanelXMLReadWrite_Panel_2_1 : CMagicPanelXMLReadWrite
	{
		public CMagicPanelXMLReadWrite_Panel_2_1(IEnvironment oEnv) : base(oEnv)
		{
		}
	}
}
