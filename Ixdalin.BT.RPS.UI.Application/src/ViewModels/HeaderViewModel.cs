/*
 * Backs the application header: commands for backup, restore, options and log locations, plus a
 * language menu. Each menu item switches the application language, saves the choice and refreshes
 * the menu, so the current language's item is disabled. Restore notifies ApplicationState of the
 * database change before any result popup is shown.
 */
namespace Ixdalin.BT.RPS.UI.Application.ViewModels
{
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.Linq;
    using System.Threading.Tasks;

    using Ixdalin.BT.RPS.Domain;
    using Ixdalin.BT.RPS.UI.Application.States;
    using Ixdalin.BT.RPS.UI.Theme;
    using Ixdalin.BT.RPS.UI.Theme.Commands;
    using Ixdalin.BT.RPS.UI.Theme.Contracts;
    using Ixdalin.BT.RPS.UI.Theme.Models;
    using Ixdalin.BT.RPS.UI.Theme.Popup;
    using Ixdalin.BT.RPS.UI.Theme.WindowsForms;
    using Ixdalin.ST.RPS.CrossCutting.Log;

    using Localization;

    public sealed class HeaderViewModel : ViewModelBase
    {

        private readonly IWindowsApplicationService _windowsApplicationService;
        private readonly IPopupManager _popupManager;
        private readonly ApplicationState _applicationState;

        public DelegateCommand ShowOptions { get; }
        public AsyncCommand BackupCommand { get; }
        public AsyncCommand RestoreCommand { get; }
        public DelegateCommand LogsCommand { get; }
        public ObservableCollection<MenuItemModel> Languages { get; }
        private Language[] _languages;

        public HeaderViewModel(IWindowsApplicationService windowsApplicationService, IPopupManager popupManager, ApplicationState applicationState)
        {
            _windowsApplicationService = windowsApplicationService;
            _popupManager = popupManager;
            _applicationState = applicationState;

            Languages = new ObservableCollection<MenuItemModel>();

            BackupCommand = new AsyncCommand(ExecuteBackup);
            RestoreCommand = new AsyncCommand(ExecuteRestore);
            ShowOptions = new DelegateCommand(() => { _windowsApplicationService.OpenOptions(); });
            LogsCommand = new DelegateCommand(ShowLogsLocations);

            // This runs after Languages is created, since LoadLanguages reads and fills that
            // collection.
            LoadLanguages();
        }

        private async Task ExecuteRestore()
        {
            var backupImport = _windowsApplicationService.InvokeRestore();
            // Raised right after the restore, whether or not a message follows, so that
            // subscribers are notified of the changed database.
            _applicationState.OnDatabaseChange();

            // The dialog appears only when the restore produced a non-blank message; the result's
            // message type is mapped to the popup's type.
            if (!string.IsNullOrWhiteSpace(backupImport.Message))
            {
                IPopupModel model = new MessagePopup(Message.RestoreComplete, backupImport.Message, backupImport.MessageType.ToPopupMessageType(), PopupDialog.Result.Ok)
                {
                    MessageIdentifier = "restore-complete",
                    ShowSave = true
                };

                await _popupManager.ShowDialog(model);
            }
        }

        private async Task ExecuteBackup()
        {
            _windowsApplicationService.InvokeBackup();
        }

        private void ShowLogsLocations()
        {
            _windowsApplicationService.StartProcess(LoggerSettings.GetLogLocation());
        }

        public void ChangeLanguage(int languageId)
        {
            // languageId is an LCID: the menu passes Language.Id, which LoadLanguages compares
            // with CultureInfo.LCID.
            var language = CultureInfo.GetCultureInfo(languageId);
            _windowsApplicationService.ChangeLanguage(language);
            _windowsApplicationService.SaveLanguage(language);
            // On this call, reloading only updates IsEnabled on the existing items, moving the
            // disabled state to the new language.
            LoadLanguages();
        }

        private void LoadLanguages()
        {
            // Languages are fetched once and cached; later calls reuse the array.
            _languages = _languages ?? _windowsApplicationService.GetLanguages().ToArray();
            var currentLanguage = _windowsApplicationService.GetCurrentLanguage();

            foreach (var language in _languages.OrderBy(language => language.Order))
            {
                // Items are matched by Name, so a repeated call updates existing entries instead
                // of adding duplicates.
                var model = Languages.FirstOrDefault(existing => existing.Name.Equals(language.Name));

                if (model != null)
                {
                    // An item is disabled when it is the current language; with a current LCID of
                    // 1033, the item whose Id is 1033 is the disabled one.
                    model.IsEnabled = currentLanguage.LCID != language.Id;
                    continue;
                }

                Languages.Add(new MenuItemModel
                {
                    AutomationId = "Language" + language.CodeName.ToUpper() + "MenuItem",
                    Name = language.Name,
                    IsEnabled = currentLanguage.LCID != language.Id,
                    Command = new DelegateCommand(() =>
                    {
                        // Each foreach iteration captures its own language, so every item switches
                        // to its own language.
                        ChangeLanguage(language.Id);
                    })
                });
            }
        }
    }
}
