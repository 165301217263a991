using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The below methods gets called only on switching the panel devices with in the same sub-category.
	/// Ex: CMS910 to CBS 1000 etc.., Each panel will have its own approach.
	/// On switching , panel properties must be switched properly.
	/// This class has methods to switch the panel devices.
	/// </summary>
	public interface IPanelNodeTypeSwitchHandler
	{
        /// <summary>
        /// Called only when a panel is swapped for another of the same sub-category;
        /// panelOldProperties holds the previous panel's properties so each panel type can carry
        /// them over.
        /// </summary>
        void HandlePanelSwitch(CTreeNode panelNode, ArrayList panelOldProperties);
	}
}
