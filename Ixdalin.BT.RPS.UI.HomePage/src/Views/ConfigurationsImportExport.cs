/*
 * Runs the import and export actions for the configurations list. It sits between the list's view
 * model, the application service that performs the transfer, and popup dialogs for confirmations
 * and results. Import calls the service, reports any message it returns, and then reloads the
 * list. Export reads the IsSelected flags of the list's models to choose between passing null, in
 * the cases where everything is meant, and passing lightweight Configuration objects that carry
 * only an id and a name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.UI.Common.Popup;
using Ixdalin.BT.RPS.UI.Common.WindowsForms;
using Ixdalin.BT.RPS.UI.HomePage.Models;

namespace Ixdalin.BT.RPS.UI.HomePage.Views
{
    public class ConfigurationsImportExport
    {
        private readonly IPopupManager _popupManager;

        private readonly IWindowsApplicationService _applicationService;

        private readonly ConfigurationsViewModel _configurationsViewModel;

        /// <summary>
        /// All three dependencies are stored as given and shared by every call; none of them is
        /// checked for null.
        /// </summary>
        public ConfigurationsImportExport(IWindowsApplicationService applicationService, IPopupManager popupManager, ConfigurationsViewModel configurationsViewModel)
        {
            _applicationService = applicationService;
            _popupManager = popupManager;
            _configurationsViewModel = configurationsViewModel;
        }

        public async Task ImportConfigurations(bool isRestoreMode)
        {
            // The service call is synchronous; the only awaited step is the result popup.
            InvokeImportResponse result = _applicationService.InvokeImport(isRestoreMode);

            // A null or blank message skips the popup. Otherwise the title follows the mode
            // (restore or import) and the icon follows Success: information on success, error on
            // failure. The popup has only an OK button.
            if (!string.IsNullOrWhiteSpace(result.Message))
            {
                IPopupModel confirmMessage = new MessagePopup(isRestoreMode ? Localization.Message.RestoreComplete : Localization.Message.ImportComplete, result.Message, result.Success ? PopupDialog.MessageType.Information : PopupDialog.MessageType.Error, PopupDialog.Result.Ok);

                await _popupManager.ShowDialog(confirmMessage);
            }

            // Reloads the list after any dialog is dismissed, whether or not the import succeeded.
            _configurationsViewModel.LoadConfigurations();
        }

        public async Task ExportConfigurations(bool isBackupMode)
        {
            // number of configuration selected for export
            var numberOfSelectedConfigurations = _configurationsViewModel.ConfigurationList.Count(c => c.IsSelected);

            // Backup ignores the selection. A normal export with nothing selected asks whether to
            // export everything; only an explicit No cancels, and any other result continues.
            if (!isBackupMode && numberOfSelectedConfigurations == 0)
            {
                IPopupModel noSelectionMessage = new MessagePopup(Localization.Message.Export, Localization.Message.NoConfigurationsSelectedDoYouWishToExportThemAll, PopupDialog.MessageType.Question, PopupDialog.Result.Yes | PopupDialog.Result.No);

                if (await _popupManager.ShowDialog(noSelectionMessage) == PopupDialog.Result.No)
                {
                    return;
                }
            }

            // clear the selection if all configuration are selected or no one is selected(Except backup)
            if (isBackupMode || numberOfSelectedConfigurations == 0 || _configurationsViewModel.ConfigurationList.Count == numberOfSelectedConfigurations)
            {
                // Null is passed when the whole set is meant: in backup mode, with no selection,
                // or when every item is selected. For example, 5 of 5 selected gives null, while 2
                // of 5 goes to the else branch. Outside backup mode, isBackupMode is false here.
                _applicationService.InvokeExport(isBackupMode, null);
            }
            else
            {
                // Copies only the id and name of each selected model into new Configuration
                // objects, in list order. isBackupMode is always false on this path.
                List<Configuration> response = _configurationsViewModel.ConfigurationList.Where(c => c.IsSelected).Select
                    (selectedConfiguration => new Configuration
                    {
                        ConfigurationId = selectedConfiguration.ConfigurationId,
                        ConfigurationName = selectedConfiguration.ConfigurationName
                    }).ToList();

                _applicationService.InvokeExport(false, response);
            }
        }

        public async Task ExportSingleConfiguration(ConfigurationModel configuration)
        {
            // More than one selected item blocks the single export with a warning. With none
            // selected, the configuration is exported directly.
            var selectedConfigurationCount = _configurationsViewModel.ConfigurationList.Count(c => c.IsSelected);

            if (selectedConfigurationCount > 1)
            {
                await _configurationsViewModel.ShowWarningForMultipleConfigurationsSelected();
                return;
            }
            else if (selectedConfigurationCount > 0)
            {
                // If exactly one item is selected and it is not this configuration, the user must
                // confirm. The match is by name, so a different configuration with the same name
                // skips the prompt. First cannot fail here, because the count is at least one.
                if (configuration.ConfigurationName != _configurationsViewModel.ConfigurationList.First(c => c.IsSelected).ConfigurationName)
                {
                    IPopupModel confirmMessage = new MessagePopup(Localization.Message.Export, string.Format(Localization.Message.OnlyConfigurationXWillBeExportedDoYouWishToProceed, configuration.ConfigurationName), PopupDialog.MessageType.Question, PopupDialog.Result.Yes | PopupDialog.Result.No);

                    if (await _popupManager.ShowDialog(confirmMessage) == PopupDialog.Result.No)
                    {
                        return;
                    }
                }
            }

            // Whatever the selection, only the configuration passed in is exported. It goes as a
            // one-item list with its id and name, with isBackupMode false.
            List<Configuration> response = new List<Configuration>
                                           {
                                               new Configuration
                                               {
                                                   ConfigurationId = configuration.ConfigurationId,
                                                   ConfigurationName = configuration.ConfigurationName
                                               }
                                           };

            _applicationService.InvokeExport(false, response);
        }
    }
}
