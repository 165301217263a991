/*
 * Converts or upgrades a stored configuration to another panel type from the configurations
 * screen. Both operations refuse to run when more than one configuration in the shared view
 * model's list is selected, and let the windows application service do the work. On failure they
 * show the service's collected messages in an error popup. On success they reload the
 * configuration list and open the resulting configuration if the result asks for it. Upgrading
 * first checks the configuration's upgrade entry for the target panel type: a reason blocks the
 * upgrade, and a warning must be confirmed with Ok.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.UI.Common.WindowsForms;
using Ixdalin.BT.RPS.UI.Common.Popup;
using Ixdalin.BT.RPS.UI.HomePage.Models;
using System.Threading.Tasks;
using System.Linq;

namespace Ixdalin.BT.RPS.UI.HomePage.Views
{
    public class ConfigurationsConvertUpgrade
    {
        private readonly IPopupManager _popupManager;
        private readonly IWindowsApplicationService _applicationService;
        private readonly ConfigurationsViewModel _configurationsViewModel;

        public ConfigurationsConvertUpgrade(IWindowsApplicationService applicationService, IPopupManager popupManager, ConfigurationsViewModel configurationsViewModel)
        {
            _applicationService = applicationService;
            _popupManager = popupManager;
            _configurationsViewModel = configurationsViewModel;
        }

        /// <summary>
        /// A null configuration throws ArgumentException; panelTypeId is passed to the service
        /// unchanged.
        /// </summary>
        internal async Task ConvertConfiguration(Ixdalin.BT.RPS.Domain.Configuration configuration, int panelTypeId)
        {
            if (configuration is null)
            {
                throw new System.ArgumentException("configuration");
            }

            // The selection count comes from the view model's list, not from the argument; with
            // two or more selected, the user is warned and nothing is converted.
            if (_configurationsViewModel.ConfigurationList.Count(c => c.IsSelected) > 1)
            {
                await _configurationsViewModel.ShowWarningForMultipleConfigurationsSelected();
                return;
            }

            // The service call is not awaited; its result carries success, messages, the resulting
            // configuration id and whether to open it.
            ConfigurationConvertResult convertResult = _applicationService.ConvertConfigurationTo(configuration.ConfigurationId, panelTypeId);

            if(!convertResult.SuccessfullyConverted)
            {
                // A failed conversion with an empty message container returns silently, with no
                // popup.
                if(convertResult.MessageContainer.Length > 0)
                {
                    IPopupModel errorPopup = new MessagePopup(Localization.Message.Convert, convertResult.MessageContainer.ToString(), PopupDialog.MessageType.Error, PopupDialog.Result.Ok);
                    await _popupManager.ShowDialog(errorPopup);
                }
                return;
            }
            // The list is reloaded after every success; opening passes a new ConfigurationModel
            // that holds only the returned id.
            _configurationsViewModel.LoadConfigurations();
            if(convertResult.OpenConfiguration)
            {
                await _configurationsViewModel.OpenSelectedConfiguration(new ConfigurationModel { ConfigurationId = convertResult.ConfigurationId });
            }

        }

        internal async Task UpgradeConfiguration(Ixdalin.BT.RPS.Domain.Configuration configuration, int panelTypeId)
        {
            if (configuration is null)
            {
                throw new System.ArgumentException("configuration");
            }

            if (_configurationsViewModel.ConfigurationList.Count(c => c.IsSelected) > 1)
            {
                await _configurationsViewModel.ShowWarningForMultipleConfigurationsSelected();
                return;
            }

            // First throws if UpgradeList has no entry for panelTypeId, so the ?. guards only a
            // null entry; the warning below repeats the same lookup.
            string reason = configuration.UpgradeList.First(c => c.TargetPanelTypeId == panelTypeId)?.Reason;
            if (!string.IsNullOrWhiteSpace(reason))
            {
                await ShowMessageImpossibleToUpgrade(configuration.Description, reason);
                return;
            }

            string warning = configuration.UpgradeList.First(c => c.TargetPanelTypeId == panelTypeId)?.Warning;
            if(!string.IsNullOrWhiteSpace(warning))
            {
                // The title joins the localized upgrade text and the description with a space; any
                // answer other than Ok, including Cancel, stops the upgrade.
                PopupDialog.Result result = await _popupManager.ShowDialog( new MessagePopup(Localization.Message.UpgradeConfiguration + " " + configuration.Description, warning ?? "", PopupDialog.MessageType.Warning, PopupDialog.Result.Ok | PopupDialog.Result.Cancel));
                if(result != PopupDialog.Result.Ok)
                {
                    return;
                }
            }
            
            // The upgrade result is handled the same way as a conversion result: an error popup
            // only when messages exist, then reload and optional open.
            ConfigurationConvertResult upgradeResult = _applicationService.UpgradeConfigurationTo(configuration.ConfigurationId, panelTypeId);

            if (!upgradeResult.SuccessfullyConverted)
            {
                if(upgradeResult.MessageContainer.Length > 0)
                {
                    IPopupModel errorPopup = new MessagePopup(Localization.Message.Upgrade, upgradeResult.MessageContainer.ToString(), PopupDialog.MessageType.Error, PopupDialog.Result.Ok);
                    await _popupManager.ShowDialog(errorPopup);

                }
                return;
            }
            _configurationsViewModel.LoadConfigurations();
            if(upgradeResult.OpenConfiguration)
            {
                await _configurationsViewModel.OpenSelectedConfiguration(new ConfigurationModel { ConfigurationId = upgradeResult.ConfigurationId});
            }
        }
  
        /// <summary>
        /// The first parameter receives the configuration description for the title; a null reason
        /// is shown as empty text.
        /// </summary>
        private async Task ShowMessageImpossibleToUpgrade(string configuration, string reason)
        {
 
            IPopupModel errorPopup = new MessagePopup(Localization.Message.UpgradeConfiguration + " " + configuration, reason ?? "", PopupDialog.MessageType.Error, PopupDialog.Result.Ok);
            await _popupManager.ShowDialog(errorPopup);
        }
    }
}
