/*
 * Supplies the About tab as a content item, with a fixed header, id, visibility and
 * default-selection flag, plus a list of header/text entries. The constructor stores the injected
 * APIs and then builds the entries at once. Those entries hold the version text, the supported
 * panels, the EULA and the open-source acknowledgements. Each API must therefore already answer
 * when the view model is constructed.
 */
using System.Collections.ObjectModel;
using Ixdalin.BT.RPS.Service.Application;
using Ixdalin.BT.RPS.Service.ContentItem;
using Ixdalin.BT.RPS.UI.Common.WindowsForms;
using Ixdalin.BT.RPS.Domain;
using System.Text;
using System;
using RAMV.GlobalSettings;
using BRATEZA.PanelConfig.Common.Domain.Data;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.EULA;
using BRATEZA.PanelConfig.Common.OSS;

namespace Ixdalin.BT.RPS.UI.HomePage.Views
{
    /// <summary>
    /// About tab content. The entries are built once in the constructor, so later changes to
    /// version, EULA or panel list need a new instance.
    /// </summary>
    public class AboutViewModel : IContentItem
    {
        private readonly IFamilyAccountRelationApi _familyAccountRelationApi;
        private readonly IEulaLicenceApi _eulaLicenceApi;
        private readonly IWindowsApplicationService _applicationService;
        private readonly IOssLicenceApi _ossLicenceApi;

        private readonly ICopyrightInformationProvider _copyrightInformationProvider;

        public AboutViewModel(IFamilyAccountRelationApi familyAccountRelationApi, IEulaLicenceApi eulaLicenceApi, IWindowsApplicationService applicationService, IOssLicenceApi ossLicenceApi, ICopyrightInformationProvider copyrightInformationProvider)
        {
            this._familyAccountRelationApi = familyAccountRelationApi;
            this._eulaLicenceApi = eulaLicenceApi;
            this._applicationService = applicationService;
            this._ossLicenceApi = ossLicenceApi;
            _copyrightInformationProvider = copyrightInformationProvider;
            BuildAboutSection();
        }

        public string Header
        {
            get { return Localization.Message.AboutTabHeader; }
        }

        public string Id
        {
            get { return "AboutTabItem"; }
        }

        public bool IsVisible
        {
            get { return true; }
        }

        public bool IsSelectedByDefault
        {
            get { return false; }
        }

        /// <summary>
        /// Assigned only in BuildAboutSection, so the collection reference is fixed after
        /// construction.
        /// </summary>
        public ObservableCollection<AboutEntry> AboutItems { get; private set; }

        public string Version
        {
            get
            {
                return CGlobalSettings.GetFolderValue(FolderType.AppRpsInstallation) + Environment.NewLine +
                       Localization.Message.BuildDate + new DateTime(long.Parse(CGlobalSettings.GetFolderValue(FolderType.BuildDateTime))).ToString("  yyyy MM dd") +
                       Environment.NewLine + _copyrightInformationProvider.GetCopyright();
            }
        }

        private void BuildAboutSection()
        {
            // Order here is the display order; only the version entry is non-expandable, which
            // drives the style selector.
            AboutItems = new ObservableCollection<AboutEntry>()
            {
                new AboutEntry
                    { Header = Localization.Message.AboutVersion, Text = this.Version, IsExpandable = false },
                new AboutEntry
                { Header = Localization.Message.SupportedPanels, Text = GetSupportedPanels(), IsExpandable = true },
                new AboutEntry
                { Header = Localization.Message.EndUserLicenseAgreement, Text = _eulaLicenceApi.GetEula(), IsExpandable = true },
                new AboutEntry
                { Header = Localization.Message.Licensing, Text = _ossLicenceApi.CollectAcknowledgements(), IsExpandable = true }
            };
        }

        /// <summary>
        /// One supported panel per line; an empty panel list yields an empty string.
        /// </summary>
        private string GetSupportedPanels()
        {
            StringBuilder supportedPanels = new StringBuilder();
            // Each panel is written with its ToString form. AppendLine also ends the last line
            // with a newline, so a non-empty result always ends in a line break.
            foreach (FamilyGenerationAccountVersion supportedPanel in _familyAccountRelationApi.GetSupportedPanels())
            {
                supportedPanels.AppendLine(supportedPanel.ToString());
            }

            return supportedPanels.ToString();
        }
    }
}
