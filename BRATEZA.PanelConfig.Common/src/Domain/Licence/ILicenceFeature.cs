using Ixdalin.ST.RPS.CrossCutting.l10n;

namespace BRATEZA.PanelConfig.Common.Domain.Licence
{
    /// <summary>
    /// A feature a panel licence unlocks (see its three implementations and the panel dialog's licence
    /// listener): whether a panel branch uses it, whether a licence enables it, and how it is taken away.
    /// </summary>
    public interface ILicenceFeature
    {
        /// <summary>
        /// The feature is the one of the licence flag of that name.
        /// </summary>
        bool Handles(string licencePropertyName);

        bool IsConfiguredOn(CTreeNode panelBranchNode);

        bool IsEnabledOn(PanelLicence panelLicence);

        bool CanDowngrade(CTreeNode panelBranchNode);

        /// <summary>
        /// Removes the feature's nodes from the branch.
        /// </summary>
        void Disable(CTreeNode panelBranchNode);

        void Decrease(CTreeNode panelBranchNode);

        bool RequiresDowngrade(PanelLicence actualLicence, PanelLicence targetLicence);

        string GetName();

        string GetDisplayName(ITranslation translation);
    }
}
