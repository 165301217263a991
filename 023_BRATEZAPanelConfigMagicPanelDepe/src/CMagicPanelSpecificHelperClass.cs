using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The helpers of the panel rules on top of the general node helpers.
	/// </summary>
	public class CMagicPanelSpecificHelperClass : CExtendedHelperClass
	{
		private static CMagicPanelSpecificHelperClass m_oInstance;

		public static new CMagicPanelSpecificHelperClass Instance => m_oInstance ??= new CMagicPanelSpecificHelperClass();
	}
}
