using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common.Domain.Licence
{
    /// <summary>
    /// Changes the licence of a panel branch and names the features the change takes away.
    /// </summary>
    public interface ILicenceFeatureLogic
    {
        /// <summary>
        /// The features the branch uses that its licence enables and the target licence does not.
        /// </summary>
        IEnumerable<ILicenceFeature> EnumerateFeaturesTargetedToDowngrade(IConfigurationNode panelBranchNode, PanelLicence targetPanelLicence);

        /// <summary>
        /// Disables those features on the branch and stores the target licence on its panel.
        /// </summary>
        void ChangePanelLicence(IConfigurationNode panelBranchNode, PanelLicence targetPanelLicence);
    }
}
