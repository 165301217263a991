/*
 * Locks the dialog of the node whose save name is ASSIGNED_OPCSVRS on Load, but only for account
 * versions of at least 3.0.0 and only when the branch licence has none of the building management,
 * hierarchy panel or voice alarm flags. In that case every control reached by EachControlRecursive
 * is disabled, and the info label shows the translated text 95015.
 */
using System;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data.Query;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Event;

namespace BRATEZA.PanelConfig.Common.UI.Domain.Network
{
    internal class AssignedServerUiDeviceConfigurationEventListener : UiDeviceConfigurationEventListener
    {
        private readonly IPanelQuery _panelQuery;

        private readonly ITranslation _translation;
        private readonly IDomainContextProvider _domainContextProvider;

        private const string AssignedServersNodeType = "ASSIGNED_OPCSVRS";

        /// <summary>
        /// Compared with the account version number; any lower version skips the listener.
        /// </summary>
        private readonly Version _minimumVersion = new Version(3, 0, 0);

        public AssignedServerUiDeviceConfigurationEventListener(IPanelQuery panelQuery, ITranslation translation,
            IDomainContextProvider domainContextProvider)
        {
            _panelQuery = panelQuery;
            _translation = translation;
            _domainContextProvider = domainContextProvider;
        }

        public override void OnEvent(UiDeviceConfigurationEvent deviceConfigurationEvent)
        {
            // A null ConfigurationNode becomes an empty save name and fails the match. CompareTo
            // below zero means the account version is older than 3.0.0, so for example 2.9.0
            // returns here.
            if (deviceConfigurationEvent.EventName != UiEventName.Load ||
                _domainContextProvider.GetDomainContext().AccountVersion.VersionNumber.CompareTo(_minimumVersion) < 0 ||
                !string.Equals(deviceConfigurationEvent.Dialog.ConfigurationNode?.m_sSaveName ?? string.Empty,
                    AssignedServersNodeType, StringComparison.InvariantCulture))
            {
                return;
            }

            PanelLicence panelLicence = _panelQuery.GetBranchLicence(deviceConfigurationEvent.Dialog.ConfigurationNode);

            // Any one of these three licence flags is enough to keep the dialog editable.
            if (panelLicence.BuildingManagementSystem || panelLicence.HierarchyPanel || panelLicence.VoiceAlarmSystem)
            {
                return;
            }

            deviceConfigurationEvent.Dialog.EachControlRecursive(control => { control.Enabled = false; });

            Label alert =
                deviceConfigurationEvent.Dialog.FirstControl<Label>("m_olbl_Info");

            alert.Text = _translation.GetString("95015");
        }
    }
}
