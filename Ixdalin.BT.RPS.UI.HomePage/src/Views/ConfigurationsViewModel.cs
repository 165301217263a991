/*
 * Backs the home page's configuration list. It mirrors the configurations held by the
 * configuration service as ConfigurationModel items and exposes them through a view sorted with
 * favorites first, then by name. User commands become calls to the service or the application
 * service. After create, delete, open, view, upgrade or convert, the list is either resynced with
 * LoadConfigurations or one item is updated with RefreshConfiguration, so the grid matches the
 * store. Selection arrives from the view through DefineSelectedConfigurations, which sets each
 * item's IsSelected and IsEnabled flags that open relies on. Import, export, upgrade and convert
 * are handed to two helper objects that receive this instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.BT.RPS.UI.Common;
using Ixdalin.BT.RPS.UI.Common.Commands;
using Ixdalin.BT.RPS.UI.Common.Popup;
using Ixdalin.BT.RPS.UI.Common.WindowsForms;
using Ixdalin.BT.RPS.UI.HomePage.Models;
using BRATEZA.PanelConfig.Common.UI;

namespace Ixdalin.BT.RPS.UI.HomePage.Views
{
    public class ConfigurationsViewModel : ViewModelBase
    {
        /// <summary>
        /// Use to control the selected Configuration from the GridView
        /// </summary>
        private ConfigurationModel _currentConfiguration;

        /// <summary>
        /// Current configuration service
        /// </summary>
        private readonly IConfigurationService _service;

        /// <summary>
        /// Current application Service
        /// </summary>
        private readonly IWindowsApplicationService _applicationService;

        /// <summary>
        /// PopupManager
        /// </summary>
        private readonly IPopupManager _popupManager;

        /// <summary>
        /// Handles import, full export and single export; it is created in the constructor with
        /// this instance passed in.
        /// </summary>
        private readonly ConfigurationsImportExport _configurationsImportExport;

        /// <summary>
        /// Performs upgrades and conversions; UpgradeConfiguration and ConvertConfiguration here
        /// call it and then refresh the affected item.
        /// </summary>
        private readonly ConfigurationsConvertUpgrade _configurationsConvertUpgrade;

        /// <summary>
        /// Backing field for IsVisible; every change is also pushed to the application service.
        /// </summary>
        bool _isVisible;

        /// <summary>
        /// List of configurations
        /// </summary>
        public ObservableCollection<ConfigurationModel> ConfigurationList { get; } = new ObservableCollection<ConfigurationModel>();

        /// <summary>
        /// Both icons are created on first use by ErrorIcon and WarningIcon and then reused for
        /// every menu item.
        /// </summary>
        private BitmapImage _errorIcon;
        private BitmapImage _warningIcon;
        /// <summary>
        /// Pinning stops at this count: with five favorites, pinning a sixth shows a popup, while
        /// unpinning is always allowed.
        /// </summary>
        private const int LimitOfFavoriteConfigurations = 5;

        /// <summary>
        /// Wires dependencies, sets up the sorted view and the commands, then fills the list;
        /// LoadConfigurations runs last because building the menu items uses the fields assigned
        /// above.
        /// </summary>
        public ConfigurationsViewModel(IConfigurationService service,
            IWindowsApplicationService applicationService,
            IPopupManager popupManager)
        {
            _service = service;
            _applicationService = applicationService;
            _popupManager = popupManager;
            _configurationsImportExport = new ConfigurationsImportExport(applicationService, popupManager, this);
            _configurationsConvertUpgrade = new ConfigurationsConvertUpgrade(applicationService, popupManager, this);

            // Configuration default sorting
            var collectionViewSource = CollectionViewSource.GetDefaultView(ConfigurationList);
            // Sorting by IsFavorite descending puts pinned entries first, then by name within each
            // group, e.g. favorites B, D followed by non-favorites A, C.
            collectionViewSource.SortDescriptions.Add(new SortDescription("IsFavorite", ListSortDirection.Descending));
            collectionViewSource.SortDescriptions.Add(new SortDescription("ConfigurationName", ListSortDirection.Ascending));

            // Bound to the grid, so additions and removals in ConfigurationList show up through
            // this view with its sorting.
            Configurations = collectionViewSource;
            IsVisible = true;

            NewConfiguration = new AsyncCommand(CreateNewConfiguration);
            OpenConfiguration = new AsyncCommand<ConfigurationModel>(OpenSelectedConfiguration);
            DeleteConfigurations = new AsyncCommand<object>(DeleteSelectedConfigurationsAsync);
            ViewConfiguration = new DelegateCommand<ConfigurationModel>(ViewSelectedConfiguration);
            ToggleFavoriteConfigurationCommand = new AsyncCommand<ConfigurationModel>(ToggleFavoriteConfiguration);
            ImportCommand = new AsyncCommand<bool>(PerformImport);
            ExportCommand = new AsyncCommand<bool>(PerformExport);

            ExportSingleConfigurationsCommand = new AsyncCommand<ConfigurationModel>(PerformExportForSingleConfiguration);
            // Receives the grid's selected items on each selection change; the delete command also
            // takes the selected items as its parameter.
            OnSelectedConfigurationsChange = new DelegateCommand<object>(DefineSelectedConfigurations);

            LoadConfigurations();
        }

        /// <summary>
        /// Set after an open to the list entry with the same id; setting it raises PropertyChanged.
        /// </summary>
        public ConfigurationModel CurrentConfiguration
        {
            get { return _currentConfiguration; }
            set
            {
                _currentConfiguration = value;
                OnPropertyChanged();
            }
        }
        public ICollectionView Configurations { get; set; }
        public AsyncCommand NewConfiguration { get; }
        public AsyncCommand<ConfigurationModel> OpenConfiguration { get; }
        public AsyncCommand<ConfigurationModel> DeleteConfiguration { get; }
        public AsyncCommand<object> DeleteConfigurations { get; }
        public DelegateCommand<ConfigurationModel> ViewConfiguration { get; }
        public AsyncCommand<ConfigurationModel> ToggleFavoriteConfigurationCommand { get; }
        public AsyncCommand<bool> ImportCommand { get; }
        public AsyncCommand<bool> ExportCommand { get; }
        public AsyncCommand<ConfigurationModel> ExportSingleConfigurationsCommand { get; }
        public DelegateCommand<object> OnSelectedConfigurationsChange { get; }

        /// <summary>
        /// Opens a configuration selected in the GridView
        /// </summary>
        /// <param name="configuration">Configuration being opened</param>
        internal async Task OpenSelectedConfiguration(ConfigurationModel configuration)
        {
            // A null parameter is ignored rather than treated as an error.
            if (configuration == null)
                return;

            // Open not supported for multiple configurations selected
            if (ConfigurationList.Count(c => c.IsSelected) > 1)
            {
                await ShowWarningForMultipleConfigurationsSelected();
                return;
            }

            // Visibility is false while the application service opens the configuration, and the
            // entry is reread from the service before visibility is restored.
            IsVisible = false;
            _applicationService.OpenConfiguration(configuration.ConfigurationId);
            RefreshConfiguration(configuration.ConfigurationId);
            // Looks the entry up again by id instead of reusing the parameter, so
            // CurrentConfiguration is the instance actually held in ConfigurationList.
            CurrentConfiguration = ConfigurationList.FirstOrDefault(c => c.ConfigurationId == configuration.ConfigurationId);
            IsVisible = true;
        }

        internal bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                OnPropertyChanged();
                _applicationService?.SetApplicationVisibilityResult(_isVisible);
            }
        }

        /// <summary>
        /// Creates a new Configuration Item
        /// </summary>
        public async Task<bool> CreateNewConfiguration()
        {
            // A null result, which also happens when the application service is null, or a result
            // without IsConfigurationCreated returns false without touching the list.
            var creationResult = _applicationService?.CreateNewConfiguration();
            if (creationResult == null || !creationResult.IsConfigurationCreated)
            {
                return false;
            }

            // The list is reloaded before auto-open so the new entry exists; it is then found by
            // comparing the id's string form with ConfigurationGuid, and First throws if nothing
            // matches.
            LoadConfigurations();
            if (creationResult.DataView.AutoOpen)
            {
                await OpenSelectedConfiguration(ConfigurationList.First(c => c.ConfigurationId.ToString().Equals(creationResult.ConfigurationGuid)));
            }
            return true;
        }

        /// <summary>
        /// Invokes a Delete Operation on the selected configurations
        /// </summary>
        internal async Task DeleteSelectedConfigurationsAsync(object selectedItems)
        {
            // Throws ArgumentException for a null or non-enumerable argument; an empty selection
            // simply returns.
            var configurations = TryGetSetOfConfigurations(selectedItems);
            if (configurations.Length == 0)
                return;

            var configurationsLabel = new StringBuilder();
            foreach (var configuration in configurations)
                configurationsLabel.Append(configuration.ConfigurationName + ", ");

            // Names are joined with ", " and the last two characters drop the trailing separator,
            // e.g. A and B give "A, B, " trimmed to "A, B".
            var message = string.Format(Localization.Message.ConfigurationsXWillBeDeletedDoYouWantToProceed, configurationsLabel.ToString().Substring(0, configurationsLabel.Length - 2));
            IPopupModel popupModel = new MessagePopup(Localization.Message.Delete, message,
                PopupDialog.MessageType.Information, PopupDialog.Result.Yes | PopupDialog.Result.No);
            var result = await _popupManager.ShowDialog(popupModel);
            // Only an explicit Yes goes ahead with the delete; any other result cancels.
            if (result != PopupDialog.Result.Yes)
                return;

            // Each selected configuration is deleted by id through the service, then the list is
            // resynced so removed entries leave the grid.
            foreach (var configuration in configurations)
                _service.DeleteConfigurationById(configuration.ConfigurationId);

            LoadConfigurations();
        }

        /// <summary>
        /// Tries to get a set of configuration from selected items
        /// Throws <see cref="ArgumentException"/> in case of some error
        /// </summary>
        private static ConfigurationModel[] TryGetSetOfConfigurations(object selectedItems)
        {
            // Anything that is not an IEnumerable, including null, is rejected with
            // ArgumentException.
            if (selectedItems == null || !(selectedItems is IEnumerable selectedItemsEnumerable))
                throw new ArgumentException("selectedItems");
            try
            {
                // An array of models is returned as is; any other enumerable is cast item by item,
                // and an item that is not a ConfigurationModel makes Cast throw, which is rethrown
                // as ArgumentException with that message appended.
                return selectedItemsEnumerable as ConfigurationModel[] ?? selectedItemsEnumerable.Cast<ConfigurationModel>().ToArray();
            }
            catch (Exception ex)
            {
                throw new ArgumentException("selectedItems - " + ex.Message);
            }
        }

        /// <summary>
        /// Shows a configuration through the application service and then rereads it; unlike open
        /// it neither checks multi-selection nor changes visibility, and null throws
        /// ArgumentException.
        /// </summary>
        internal void ViewSelectedConfiguration(ConfigurationModel configurationModel)
        {
            if (configurationModel is null)
                throw new ArgumentException("configurationModel");

            _applicationService.ViewConfiguration(configurationModel.ConfigurationId);
            RefreshConfiguration(configurationModel.ConfigurationId);
        }

        internal async Task ToggleFavoriteConfiguration(ConfigurationModel configuration)
        {
            // The limit is checked only when pinning; unpinning goes straight to the toggle.
            if (configuration.IsFavorite == false)
            {
                int amountOfFavoriteConfigurations = ConfigurationList.Count(c => c.IsFavorite);
                if (amountOfFavoriteConfigurations >= LimitOfFavoriteConfigurations)
                {
                    IPopupModel popupModel = new MessagePopup(Localization.Message.FavoritesLimitReached,
                        string.Format(Localization.Message.OnlyFiveConfigurationsCanBePinnedAsFavoritePleaseUnpinOneAndTryAgain, configuration.ConfigurationName),
                        PopupDialog.MessageType.Information, PopupDialog.Result.Ok);
                    await _popupManager.ShowDialog(popupModel);
                    return;
                }
            }

            // The model is flipped first and the new state saved by name through the service;
            // Refresh re-sorts the view, since a property change on an item does not reorder the
            // default view by itself.
            configuration.IsFavorite = !configuration.IsFavorite;
            _service.ToggleBetweenNormalAndFavorite(configuration.ConfigurationName, configuration.IsFavorite);
            Configurations.Refresh();
        }

        internal void DefineSelectedConfigurations(object selectedItems)
        {
            var selectedConfigurations = TryGetSetOfConfigurations(selectedItems);
            // IsEnabled is true only for a lone selected item: one selected gives that item true,
            // two selected give every item false, and unselected items are always false.
            var multipleSelection = selectedConfigurations.Length > 1;
            foreach (var configurationModel in ConfigurationList)
            {
                configurationModel.IsSelected = selectedConfigurations.Contains(configurationModel);
                configurationModel.IsEnabled = configurationModel.IsSelected && !multipleSelection;
            }
        }

        /// <summary>
        /// Called from the upgrade menu commands; the helper performs the upgrade and the entry is
        /// then reread by id.
        /// </summary>
        internal async Task UpgradeConfiguration(Configuration configuration, int panelTypeId)
        {
            await _configurationsConvertUpgrade.UpgradeConfiguration(configuration, panelTypeId);
            RefreshConfiguration(configuration.ConfigurationId);
        }

        /// <summary>
        /// Same flow as UpgradeConfiguration, called from the convert menu commands.
        /// </summary>
        internal async Task ConvertConfiguration(Configuration configuration, int panelTypeId)
        {
            await _configurationsConvertUpgrade.ConvertConfiguration(configuration, panelTypeId);
            RefreshConfiguration(configuration.ConfigurationId);
        }

        /// <summary>
        /// Used by open when several items are selected; the dialog offers only Ok.
        /// </summary>
        internal async Task ShowWarningForMultipleConfigurationsSelected()
        {
            var popupModel = new MessagePopup(Localization.Message.Delete,
                Localization.Message.SeveralConfigurationsAreSelected + Environment.NewLine + Localization.Message.PleasePickASingleConfigurationAndTryAgain,
                PopupDialog.MessageType.Information,
                PopupDialog.Result.Ok);
            await _popupManager.ShowDialog(popupModel);
        }


        internal void LoadConfigurations()
        {
            // Reconciles by ConfigurationId instead of rebuilding: ids no longer returned are
            // removed, new ids are added, and existing models keep their current values, which
            // RefreshConfiguration updates instead. Both passes snapshot with ToList so the
            // collection is not changed while it is being enumerated.
            var configurations = _service.GetConfigurations().ToArray();

            // Remove the Configurations
            foreach (var cm in ConfigurationList.Where(cm => configurations.All(c => c.ConfigurationId != cm.ConfigurationId)).ToList())
                ConfigurationList.Remove(cm);
            // Add missing Configurations
            foreach (var cm in configurations.Where(cm => ConfigurationList.All(c => c.ConfigurationId != cm.ConfigurationId)).ToList())
                ConfigurationList.Add(new ConfigurationModel
                {
                    ConfigurationId = cm.ConfigurationId,
                    ConfigurationName = cm.ConfigurationName,
                    AccountVersion = cm.AccountVersion,
                    AccountVersionIndex = cm.AccountVersionIndex,
                    Description = cm.Description,
                    LastModified = cm.LastModified,
                    IsFavorite = cm.IsFavorite,
                    UpgradeTo = new ObservableCollection<MenuItemModel>(CreateUpgradeToMenuItemList(cm)),
                    ConvertTo = new ObservableCollection<MenuItemModel>(CreateConvertToMenuItemList(cm))
                });
        }

        /// <summary>
        /// Built once from the generated bitmap and cached; the System.Drawing bitmap is disposed
        /// after conversion.
        /// </summary>
        private BitmapImage ErrorIcon
        {
            get
            {
                if (_errorIcon != null)
                    return _errorIcon;

                using (var icon = new Bitmap(AlertImage.GenerateError20Px()))
                {
                    _errorIcon = AlertImage.ToBitmapImage(icon);
                    return _errorIcon;
                }
            }
        }

        /// <summary>
        /// Same caching as ErrorIcon, for the warning image.
        /// </summary>
        private BitmapImage WarningIcon
        {
            get
            {
                if (_warningIcon != null)
                    return _warningIcon;

                using (var icon = new Bitmap(AlertImage.GenerateWarning20Px()))
                {
                    _warningIcon = AlertImage.ToBitmapImage(icon);
                    return _warningIcon;
                }
            }
        }

        /// <summary>
        /// Copies the stored fields onto the existing model and rebuilds its menus. It returns
        /// early if the service has no such id, but First throws if the id is not in
        /// ConfigurationList. IsFavorite is not copied, and IsEnabled is set true whatever the
        /// selection.
        /// </summary>
        private void RefreshConfiguration(Guid configurationId)
        {
            var existing = _service.GetConfigurationById(configurationId);
            if (existing == null)
                return;

            var model = ConfigurationList.First(c => c.ConfigurationId == configurationId);
            model.ConfigurationName = existing.ConfigurationName;
            model.AccountVersion = existing.AccountVersion;
            model.AccountVersionIndex = existing.AccountVersionIndex;
            model.Description = existing.Description;
            model.LastModified = existing.LastModified;
            model.UpgradeTo = new ObservableCollection<MenuItemModel>(CreateUpgradeToMenuItemList(existing));
            model.ConvertTo = new ObservableCollection<MenuItemModel>(CreateConvertToMenuItemList(existing));
            model.IsEnabled = true;
        }

        private IEnumerable<MenuItemModel> CreateUpgradeToMenuItemList(Configuration configuration)
        {
            // Each upgrade target becomes a menu item whose command captures this configuration
            // and the target's panel type id.
            return configuration.UpgradeList.Select(_ => new MenuItemModel
            {
                AutomationId = _.TargetAccountLabel,
                Name = _.TargetAccountLabel,
                IsEnabled = true,
                Command = new AsyncCommand(() => UpgradeConfiguration(configuration, _.TargetPanelTypeId)),
                ComputeAction = model =>
                {
                    // Loads the target's details when the action runs and then picks the icon from
                    // its Reason and Warning.
                    _.Load();
                    model.MenuIcon = GetAlertIconIfRequired(_.Reason, _.Warning);
                }
            });
        }

        private IEnumerable<MenuItemModel> CreateConvertToMenuItemList(Configuration configuration)
        {
            // Convert entries carry no ComputeAction, so they never get an alert icon.
            return configuration.ConvertList.Select(_ => new MenuItemModel
            {
                AutomationId = _.TargetAccountLabel, Name = _.TargetAccountLabel, IsEnabled = true,
                Command = new AsyncCommand(() => ConvertConfiguration(configuration, _.TargetPanelTypeId)),
            });
        }

        private BitmapImage GetAlertIconIfRequired(string error, string warning)
        {
            // A non-empty error wins over a warning; with neither, null means no icon.
            if (!String.IsNullOrEmpty(error))
                return ErrorIcon;
            return !String.IsNullOrEmpty(warning) ? WarningIcon : null;
        }

        /// <summary>
        /// The mode flag is passed straight through; HomeViewModel's import and export commands
        /// also call these methods.
        /// </summary>
        public async Task PerformImport(bool isRestoreMode)
        {
            await _configurationsImportExport.ImportConfigurations(isRestoreMode);
        }

        public async Task PerformExport(bool isBackupMode)
        {
            await _configurationsImportExport.ExportConfigurations(isBackupMode);
        }

        public async Task PerformExportForSingleConfiguration(ConfigurationModel configuration)
        {
            await _configurationsImportExport.ExportSingleConfiguration(configuration);
        }
    }
}
