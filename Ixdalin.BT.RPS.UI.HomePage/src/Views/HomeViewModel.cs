/*
 * Backs the home page shell. It holds the configurations view model, the content items with one of
 * them selected, and the commands for options, import, export, logs and open-source licenses.
 * Import and export go through the ConfigurationsViewModel methods, so both screens use the same
 * import/export helper. At construction the current language is applied and the language menu is
 * built; choosing a menu entry applies that culture, saves it and rebuilds the menu.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Service.ContentItem;
using Ixdalin.BT.RPS.UI.Common;
using RAMVMain;
using Ixdalin.BT.RPS.UI.Common.Commands;
using Ixdalin.BT.RPS.UI.Common.WindowsForms;
using Ixdalin.BT.RPS.UI.HomePage.Models;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace Ixdalin.BT.RPS.UI.HomePage.Views
{
    public class HomeViewModel : ViewModelBase
    {
        private readonly IWindowsApplicationService _windowsApplicationService;
        /// <summary>
        /// Language List
        /// </summary>
        IEnumerable<Language> _languages;
        public HomeViewModel(ConfigurationsViewModel configurations,
            IEnumerable<IContentItem> contentItems,
            IWindowsApplicationService windowsApplicationService
           )
        {
            _windowsApplicationService = windowsApplicationService;
            Configurations = configurations;
            ContentItems = contentItems.ToList();
            // Prefers the first item flagged IsSelectedByDefault, otherwise the first item; an
            // empty sequence makes First throw.
            SelectedContentItem = ContentItems.FirstOrDefault(item => item.IsSelectedByDefault) ?? ContentItems.First();
            Languages = new ObservableCollection<MenuItemModel>();
            ExportCommand = new AsyncCommand<bool>(Configurations.PerformExport);
            ImportCommand = new AsyncCommand<bool>(Configurations.PerformImport);
            ShowOptions = new DelegateCommand(() => _windowsApplicationService.OpenOptions());
            OssLicensesCommand = new DelegateCommand(ShowOssLicenses);
            LogsCommand = new DelegateCommand(ShowLogsLocations);

            // The current language is applied first and then used to build the menu, with its own
            // entry disabled.
            var languages = _windowsApplicationService.GetCurrentLanguage();
            _windowsApplicationService.ChangeLanguage(languages);
            LoadLanguages(languages);
        }

        /// <summary>
        /// Stores the Configurations
        /// </summary>
        public ConfigurationsViewModel Configurations { get; }

        public List<IContentItem> ContentItems { get; }

        public IContentItem SelectedContentItem { get; set; }

        public DelegateCommand ShowOptions { get; }
        public AsyncCommand<bool> ExportCommand { get; }
        public AsyncCommand<bool> ImportCommand { get; }
        public DelegateCommand LogsCommand { get; }
        public DelegateCommand OssLicensesCommand { get; }

        private void ShowLogsLocations()
        {
            // Hands the log location to the application service's StartProcess.
            _windowsApplicationService.StartProcess(LoggerSettings.GetLogLocation());
        }

        private void ShowOssLicenses()
        {
            // The dialog is resolved from the service locator and disposed once the display call
            // returns.
            using (var dialog = ServiceLocator.GetService<OssLicenceDialog>())
            {
                _windowsApplicationService.DisplayWinFormDialog(dialog);
            }
        }

        #region Language
        /// <summary>
        /// Gets the language list
        /// </summary>
        public ObservableCollection<MenuItemModel> Languages { get; set; }

        /// <summary>
        /// Changes the language to the specified
        /// </summary>
        /// <param name="languageId">The Culture Info ID</param>
        internal void ChangeLanguage(int languageId)
        {
            // The id is an LCID, e.g. 1033 for en-US; the culture is applied, saved through the
            // service, and the menu is rebuilt so the new current entry becomes the disabled one.
            CultureInfo culture = CultureInfo.GetCultureInfo(languageId);
            _windowsApplicationService.ChangeLanguage(culture);
            _windowsApplicationService.SaveLanguage(culture);
            LoadLanguages(culture);
        }

        /// <summary>
        /// Loads the language menu items
        /// </summary>
        /// <param name="selectedLanguage">Current selected language</param>
        internal void LoadLanguages(CultureInfo selectedLanguage)
        {
            // Rebuilds the menu from scratch each time; the language list is fetched on the first
            // call only, cached in _languages, and sorted by Order. The current language's entry
            // is disabled by matching its LCID to Id, and AutomationId upper-cases CodeName, e.g.
            // "de" gives LanguageDEMenuItem. Each command captures its own language.
            Languages.Clear();
            _languages = _languages ?? _windowsApplicationService.GetLanguages();
            foreach (var language in _languages.OrderBy(c => c.Order))
                Languages.Add(new MenuItemModel
                {
                    AutomationId = "Language" + language.CodeName.ToUpper() + "MenuItem",
                    Name = language.Name,
                    IsEnabled = selectedLanguage.LCID != language.Id,
                    Command = new DelegateCommand(() => ChangeLanguage(language.Id))
                });
        }
        #endregion Language
    }
}
