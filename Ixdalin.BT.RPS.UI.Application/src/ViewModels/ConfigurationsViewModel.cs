/*
 * Presents the stored configurations as an observable list and runs the user's actions on them:
 * open, view, delete, favorite, export, import, upgrade and convert. LoadConfigurations syncs the
 * Configurations collection with the configuration service in place. It keeps existing model
 * instances, drops vanished ones and adds new ones. After the first load, new ones are marked
 * highlighted and selected. Most actions end by calling RefreshConfiguration, LoadConfigurations
 * or ResetHighlighted, so that shared collection, the highlight flags and SelectedConfiguration
 * stay consistent. OnUiLoaded must finish loading before a navigation payload can open a
 * configuration, and a database change triggers a reload.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Data;
using System.Windows.Input;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.BT.RPS.Service.Configuration.Upgrade;
using Ixdalin.BT.RPS.UI.Application.Commands;
using Ixdalin.BT.RPS.UI.Application.Contracts;
using Ixdalin.BT.RPS.UI.Application.Models;
using Ixdalin.BT.RPS.UI.Application.Services;
using Ixdalin.BT.RPS.UI.Application.States;
using Ixdalin.BT.RPS.UI.Application.Views;
using Ixdalin.BT.RPS.UI.Theme;
using Ixdalin.BT.RPS.UI.Theme.Commands;
using Ixdalin.BT.RPS.UI.Theme.Contracts;
using Ixdalin.BT.RPS.UI.Theme.Models;
using Ixdalin.BT.RPS.UI.Theme.Popup;
using Ixdalin.BT.RPS.UI.Theme.WindowsForms;
using BRATEZA.PanelConfig.Common.UpgradeChecker;
using AsyncCommand = Ixdalin.BT.RPS.UI.Theme.Commands.AsyncCommand;

namespace Ixdalin.BT.RPS.UI.Application.ViewModels;

public sealed class ConfigurationsViewModel : ViewModelBase
{
    private readonly IConfigurationService _configurationService;
    private readonly IWindowsApplicationService _applicationService;
    private readonly IPopupManager _popupManager;
    private readonly ApplicationState _applicationState;
    private readonly ApplicationWindowState _applicationWindowState;
    private readonly ApplicationWindow _applicationWindow;
    private readonly IFamilyAccountRelationApi _familyAccountRelationApi;
    private readonly IUpgradeChecker _upgradeChecker;
    private readonly IUpgradeConfiguration _upgradeConfigurationService;
    private readonly NavigationState _navigationState;

    /// <summary>
    /// Stays false until the first LoadConfigurations pass finishes. From then on, models created
    /// by a reload are marked highlighted, so the initial list shows no highlights.
    /// </summary>
    private bool _isLoaded;
    private string? _filterText;
    private ConfigurationModel? _selectedConfiguration;

    /// <summary>
    /// Checked only when pinning in ExecuteToggleFavorite; unpinning is never limited.
    /// </summary>
    private const int LimitOfFavoriteConfigurations = 5;

    public ConfigurationsViewModel(IConfigurationService configurationService,
        IWindowsApplicationService applicationService,
        IPopupManager popupManager, ApplicationState applicationState,
        ApplicationWindowState applicationWindowState,
        ApplicationWindow applicationWindow,
        IFamilyAccountRelationApi familyAccountRelationApi,
        IUpgradeChecker upgradeChecker,
        IUpgradeConfiguration upgradeConfigurationService,
        NavigationService<CreateConfigurationViewModel> navigationServiceCreateConfiguration,
        NavigationState navigationState)
    {
        _configurationService = configurationService;
        _applicationService = applicationService;
        _popupManager = popupManager;
        _applicationState = applicationState;
        _applicationWindowState = applicationWindowState;
        _applicationWindow = applicationWindow;
        _familyAccountRelationApi = familyAccountRelationApi;
        _upgradeChecker = upgradeChecker;
        _upgradeConfigurationService = upgradeConfigurationService;
        _navigationState = navigationState;

        // Each command forwards its parameter to the matching Execute method. NewCommand navigates
        // to the create-configuration view model instead.
        OpenCommand = new AsyncCommand<ConfigurationModel>(ExecuteOpen);
        ViewCommand = new DelegateCommand<ConfigurationModel>(ExecuteView);
        DeleteCommand = new AsyncCommand<ConfigurationModel>(ExecuteDelete);
        // The IList argument type selects the list overload of ExecuteDelete, while DeleteCommand
        // binds to the single-model overload.
        DeleteMultipleCommand = new AsyncCommand<IList>(ExecuteDelete);
        ToggleFavoriteCommand = new AsyncCommand<ConfigurationModel>(ExecuteToggleFavorite);
        ExportCommand = new AsyncCommand<IList>(ExecuteExport);
        ImportCommand = new AsyncCommand(ExecuteImport);
        NewCommand = new NavigateCommand(navigationServiceCreateConfiguration);

        // A language change only re-raises Title, because Title reads its localized text on every
        // get. A database change reloads the whole list.
        _applicationState.LanguageChange += ApplicationStateOnLanguageChange;
        _applicationState.DatabaseChange += ApplicationStateOnDatabaseChange;
    }

    /// <summary>
    /// Declared async void to match the event's delegate, so the event raiser does not wait for the
    /// reload to finish.
    /// </summary>
    private async void ApplicationStateOnDatabaseChange()
    {
        await LoadData();
    }

    public override string Title => Localization.Message.Configurations;

    public bool IsLoaded
    {
        get => _isLoaded;
        private set
        {
            _isLoaded = value;
            OnPropertyChanged();
        }
    }

    public AsyncCommand<ConfigurationModel> OpenCommand { get; }
    public AsyncCommand<ConfigurationModel> DeleteCommand { get; }
    public AsyncCommand<IList> DeleteMultipleCommand { get; }
    public DelegateCommand<ConfigurationModel> ViewCommand { get; }
    public AsyncCommand<ConfigurationModel> ToggleFavoriteCommand { get; }
    public AsyncCommand<IList> ExportCommand { get; }
    public AsyncCommand ImportCommand { get; }
    public ICommand NewCommand { get; }

    /// <summary>
    /// Built with nameof, so this string follows the method if it is renamed.
    /// </summary>
    public string OnUiLoadedMethodName => nameof(OnUiLoaded);

    public string? FilterText
    {
        get => _filterText;
        set
        {
            // Skipping equal values avoids rebuilding the filter and raising PropertyChanged for
            // no change.
            if (value == _filterText) return;
            _filterText = value;
            FilterConfigurationList(_filterText);
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// Installs a new Filter predicate on the collection's default view, and the predicate captures
    /// filterText. Blank or whitespace text shows every item. Otherwise an item passes when Name or
    /// Description contains the text, ignoring case. For example, "lab" matches the name "Main
    /// Lab". Setting Filter makes the view re-evaluate all items.
    /// </summary>
    private void FilterConfigurationList(string? filterText)
    {
        var listCollectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(Configurations);
        listCollectionView.Filter = configurationItemObject =>
        {
            if (string.IsNullOrWhiteSpace(filterText)) return true;

            if (configurationItemObject is not ConfigurationModel configurationModel) return false;


            // If Name or Description is null, the lifted comparison null > -1 is false, so that
            // field simply does not match.
            var filterMatches = configurationModel.Name?.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) > -1
                                || configurationModel.Description?.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) > -1;

            return filterMatches;
        };
    }

    public ConfigurationModel? SelectedConfiguration
    {
        get => _selectedConfiguration;
        set
        {
            if (Equals(value, _selectedConfiguration)) return;
            _selectedConfiguration = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// A single instance is updated in place, so bindings and its default collection view,
    /// including the filter, stay attached across reloads.
    /// </summary>
    public ObservableCollection<ConfigurationModel> Configurations { get; } = new();

    private Task ExecuteDelete(ConfigurationModel? configurationModel)
    {
        // A null argument yields a list holding null, which OfType drops in ExecuteDelete, so the
        // call returns without a dialog.
        return ExecuteDelete(new List<ConfigurationModel>() { configurationModel! });
    }

    private void ApplicationStateOnLanguageChange(object? sender, CultureInfo e)
    {
        OnPropertyChanged(nameof(Title));
    }

    public async void OnUiLoaded()
    {
        // Loading first guarantees the list is filled before the payload's Guid is looked up.
        // First throws InvalidOperationException when no model has that Guid.
        await LoadData();

        var payload = _navigationState.Payload;
        if (payload is ConfigurationOpenRequest openRequest)
        {
            await ExecuteOpen(Configurations.First(model => model.Guid == openRequest.ConfigurationGuid));
        }
    }

    /// <summary>
    ///     Load data from configurations.
    /// </summary>
    /// <returns>Returns a task to indicate the operation is completed.</returns>
    [SuppressMessage("Roslynator", "RCS1046:Asynchronous method name should end with 'Async'.")]
    public async Task LoadData()
    {
        await LoadConfigurations();
    }

    /// <summary>
    ///     Load configurations from the database.
    /// </summary>
    /// <returns>Returns a task to indicate the operation is completed.</returns>
    internal async Task LoadConfigurations()
    {
        // Indexes the current models by Guid. Add throws if the collection already holds two
        // models with the same Guid.
        var configurationModelsDictionary = new Dictionary<Guid, ConfigurationModel>(Configurations.Count);
        foreach (var configurationModel in Configurations)
        {
            configurationModelsDictionary.Add(configurationModel.Guid, configurationModel);
        }

        // ToDictionary throws ArgumentException if the service returns two configurations with the
        // same Guid.
        var configurations = _configurationService.GetConfigurations()
            .ToDictionary(configuration => configuration.Guid, configuration => configuration);

        foreach (var configuration in configurations.Values)
        {
            // Existing models are reused as they are and not refreshed from the new data, so
            // references held by the view stay valid.
            if (configurationModelsDictionary.TryGetValue(configuration.Guid, out var configurationModel))
            {
                // On reloads, an earlier highlight is cleared, so only configurations new to this
                // pass stay highlighted.
                if (IsLoaded && configurationModel.IsHighlighted)
                {
                    configurationModel.IsHighlighted = false;
                }
            }
            else
            {
                // New models get their upgrade and convert menus built here. IsHighlighted copies
                // IsLoaded: on the first pass nothing is highlighted, while an item that appears
                // after an import, for example, is.
                var newConfigurationModel = PopulateConfigurationModel(configuration.ToConfigurationModel(), configuration);
                newConfigurationModel.IsHighlighted = IsLoaded;
                Configurations.Add(newConfigurationModel);
            }
        }

        // Guids that were in the collection but not in the service result are the ones deleted
        // elsewhere, and their models are removed.
        var deletedConfigurationGuids = configurationModelsDictionary.Keys.ToHashSet();
        deletedConfigurationGuids.ExceptWith(configurations.Keys);

        foreach (var deletedConfigurationGuid in deletedConfigurationGuids)
        {
            Configurations.Remove(configurationModelsDictionary[deletedConfigurationGuid]);
        }


        // Highlight added / modified configurations
        var highlightedConfiguration = Configurations.FirstOrDefault(model => model.IsHighlighted);
        // Only the first highlighted model in collection order is selected. With none highlighted,
        // the current selection is left unchanged.
        if (highlightedConfiguration is not null)
        {
            SelectedConfiguration = highlightedConfiguration;
        }

        // Set after the pass so that the first pass runs with IsLoaded false.
        IsLoaded = true;
    }

    private void ResetHighlighted()
    {
        // Only a property of each item changes, not the collection, so enumerating while clearing
        // the flags is fine.
        foreach (var configuration in Configurations.Where(conf => conf.IsHighlighted))
        {
            configuration.IsHighlighted = false;
        }
    }

    /// <summary>
    /// Re-reads the configuration by Guid and updates the existing model in place, then rebuilds
    /// its upgrade and convert menus and selects it. If the service no longer has it, the model and
    /// the selection are left untouched.
    /// </summary>
    private void RefreshConfiguration(ConfigurationModel configurationModel)
    {
        var configuration = _configurationService.GetConfigurationById(configurationModel.Guid);
        if (configuration == null)
        {
            return;
        }

        PopulateConfigurationModel(configuration.UpdateConfigurationModel(configurationModel), configuration);

        SelectedConfiguration = configurationModel;
    }

    public async Task ExecuteOpen(ConfigurationModel? configuration)
    {
        const string openMessageIdentifier = "configuration-opened-for-edit";
        if (configuration == null)
        {
            return;
        }

        // Configurations at account version index 351 or lower first get a firmware warning. It is
        // awaited, so opening waits until the user dismisses it.
        if (configuration.AccountVersionIndex <= 351)
        {
            var messageBody = new StringBuilder();
            messageBody.AppendLine(Localization.Message.ThePanelIsRunningAnOutdatedFirmwarePleaseUpgradeToLatest);
            messageBody.AppendLine();
            messageBody.AppendLine(Localization.Message.EndOfServiceFPAPanelsAndFMRKeypads);
            messageBody.Append(Localization.Message
                .Firmware35XWillReachEndOfServiceOnDecember312025AfterThisDateSupportIncludingBugFixesAndSecurityUpdatesWillNoLongerBeAvailable);

            await _popupManager.ShowDialog(new MessagePopup(Localization.Message.Caution,
                messageBody.ToString(),
                PopupDialog.MessageType.Warning, PopupDialog.Result.Ok)
            {
                Headline = Localization.Message.FirmwareUpdateRequired,
                MessageIdentifier = "firmware-update-required-warning",
                ShowSave = true
            });
        }

        var openingConfigurationMessagePopup = new MessagePopup(Localization.Message.Configurations,
            string.Format(Localization.Message.ItemXIsOpenedForEdit, configuration.Name),
            PopupDialog.MessageType.Information)
        {
            MessageIdentifier = openMessageIdentifier
        };
        // The informational popup is deliberately not awaited here, so it stays visible while the
        // synchronous open call below runs with the main window hidden.
        var showingOpenMessageTask = _popupManager.ShowDialog(openingConfigurationMessagePopup);
        _applicationWindowState.Visibility = System.Windows.Visibility.Hidden;
        try
        {
            _applicationService.OpenConfigurationOrTemplate(configuration.Guid, _applicationWindow);
        }
        finally
        {
            // Runs even if opening throws. It restores the window, closes the info popup, then
            // awaits its task so the popup has finished before the model is re-read and highlights
            // are cleared. Any exception then propagates after these steps.
            _applicationWindowState.Visibility = System.Windows.Visibility.Visible;
            openingConfigurationMessagePopup.Close(PopupDialog.Result.Cancel);
            await showingOpenMessageTask;
            RefreshConfiguration(configuration);
            ResetHighlighted();
        }
    }

    /// <summary>
    /// Accepts any list. Entries that are not ConfigurationModel are ignored, and an empty result
    /// returns without asking.
    /// </summary>
    public async Task ExecuteDelete(IList? selectedItems)
    {
        const string deleteMessageIdentifier = "delete-configuration";
        var configurations = selectedItems?.OfType<ConfigurationModel>().ToArray() ?? [];
        if (configurations.Length < 1)
        {
            return;
        }

        // The message is the selected names joined with ", ", followed by a blank line and the
        // confirmation question.
        var message = new StringBuilder().AppendLine(string.Join(", ",
                configurations.Select(model => model.Name)))
            .AppendLine()
            .AppendLine(Localization.Message.AreYouSureYouWantToProceed_);

        var popup = new MessagePopup(
            Localization.Message.Delete,
            message.ToString(),
            PopupDialog.MessageType.Warning,
            PopupDialog.Result.Yes | PopupDialog.Result.No)
        {
            Headline = Localization.Message.TheFollowingItemsWillBeDeleted,
            MessageIdentifier = deleteMessageIdentifier,
            ShowSave = true
        };
        var result = await _popupManager.ShowDialog(popup);

        // Deletion happens only on Yes. Each configuration is deleted from the service and then
        // removed from the collection, one at a time.
        if (result == PopupDialog.Result.Yes)
        {
            foreach (var configuration in configurations)
            {
                _configurationService.DeleteConfigurationById(configuration.Guid);
                Configurations.Remove(configuration);
            }
        }

        // Runs whatever the answer, so any highlight left by an earlier load is cleared.
        ResetHighlighted();
    }

    public void ExecuteView(ConfigurationModel? configurationModel)
    {
        // Null is rejected with an ArgumentException instead of being ignored as in ExecuteOpen.
        if (configurationModel == null)
        {
            throw new ArgumentException(nameof(configurationModel));
        }

        // After the view call returns, the model is re-read in case stored data changed, and it
        // becomes the selection.
        _applicationService.ViewConfiguration(configurationModel.Guid);
        RefreshConfiguration(configurationModel);
    }

    public async Task ExecuteToggleFavorite(ConfigurationModel configuration)
    {
        const string messageIdentifier = "unpin-favorite-configuration";
        // Only pinning is blocked. With 5 favorites already pinned, pinning a sixth shows a
        // warning and changes nothing, while unpinning any of the 5 goes through.
        if (!configuration.IsFavorite
            && Configurations.Count(configurationModel => configurationModel.IsFavorite) >=
            LimitOfFavoriteConfigurations)
        {
            IPopupModel popupModel = new MessagePopup(
                Localization.Message.FavoritesLimitReached,
                string.Format(
                    Localization.Message.OnlyFiveConfigurationsCanBePinnedAsFavoritePleaseUnpinOneAndTryAgain,
                    configuration.Name),
                PopupDialog.MessageType.Warning, PopupDialog.Result.Ok)
            {
                MessageIdentifier = messageIdentifier
            };
            await _popupManager.ShowDialog(popupModel);
            return;
        }

        configuration.IsFavorite = !configuration.IsFavorite;
        // The favorite state is stored by configuration Name, not by Guid.
        _configurationService.SetFavorite(configuration.Name, configuration.IsFavorite);
        var listCollectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(Configurations);
        // Refreshing the default view re-applies the filter and any sorting that depends on
        // IsFavorite.
        listCollectionView.Refresh();
    }

    public async Task ExecuteExport(IList? selectedItems)
    {
        const string messageIdentifier = "no-configurations-selected-to-export";
        var configurationModels = selectedItems?.OfType<ConfigurationModel>().ToArray() ?? [];
        // With no selection, the user is asked whether to export everything.
        if (configurationModels.Length == 0)
        {
            var popup = new MessagePopup(Localization.Message.Export,
                    Localization.Message.NoConfigurationsSelectedDoYouWishToExportThemAll,
                    PopupDialog.MessageType.Warning, PopupDialog.Result.Yes | PopupDialog.Result.No)
                {
                    MessageIdentifier = messageIdentifier
                }
                ;
            var result = await _popupManager.ShowDialog(popup);
            // Only an explicit No cancels. Any other result exports every configuration in the
            // collection, including ones hidden by the filter.
            if (result == PopupDialog.Result.No) return;
            configurationModels = Configurations.ToArray();
        }

        _applicationService.InvokeExport(false,
            configurationModels.Select(model => model.ToConfiguration()));
    }

    public async Task ExecuteImport()
    {
        // The import runs first and the list is reloaded at once, so imported configurations
        // appear highlighted and the first of them is selected.
        var response = _applicationService.InvokeImport(false);
        await LoadConfigurations();

        // Some responses carry a follow-up dialog. It is shown modally, owned by the application
        // window through a Windows Forms wrapper, while the WPF window is hidden.
        if (response.InvokeDialog != null)
        {
            _applicationWindowState.Visibility = System.Windows.Visibility.Hidden;
            try
            {
                response.InvokeDialog.ShowDialog(new WpfWindowWrapper(_applicationWindow));
            }
            finally
            {
                _applicationWindowState.Visibility = System.Windows.Visibility.Visible;
            }
        }

        if (!string.IsNullOrWhiteSpace(response.Message))
        {
            // The title and MessageIdentifier follow MessageType: Done gives success, Error gives
            // failure, and every other value is treated as canceled.
            await _popupManager.ShowDialog(new MessagePopup(response.MessageType switch
                {
                    ImportMessageType.Done => Localization.Message.ImportComplete,
                    ImportMessageType.Error => Localization.Message.ImportFailed,
                    _ => Localization.Message.ImportCanceled
                }, response.Message, response.MessageType.ToPopupMessageType(), PopupDialog.Result.Ok)
                {
                    MessageIdentifier = response.MessageType switch
                    {
                        ImportMessageType.Done => "import-configuration-success",
                        ImportMessageType.Error => "import-configuration-failed",
                        _ => "import-configuration-canceled"
                    },
                    ShowSave = true
                }
            );
        }
    }

    /// <summary>
    /// Looks up the migration targeting panelTypeId, first in UpgradeList and then in ConvertList,
    /// and takes the first match. It stops on a blocking reason, a declined warning or declined
    /// rule changes. Otherwise it runs the upgrade, writes a history file and reloads the list.
    /// </summary>
    public async Task UpgradeConfiguration(Domain.Configuration configuration,
        int panelTypeId)
    {
        var version = configuration.UpgradeList.Concat(configuration.ConvertList).ToArray()
            .FirstOrDefault(c => c.TargetPanelTypeId == panelTypeId);
        // If no migration matches, version is null, the ?? yields false and Load is skipped. With
        // a match that is not yet loaded, it is loaded so Reason and Warning are filled.
        if (!version?.IsLoaded ?? false)
        {
            version.Load();
        }

        // A non-empty Reason blocks the upgrade and shows an error. A Warning only asks for
        // confirmation, and anything but Yes stops.
        if (!string.IsNullOrWhiteSpace(version?.Reason))
        {
            await ShowMessageImpossibleToUpgrade(configuration.Description, version.Reason);
            return;
        }

        if (!string.IsNullOrWhiteSpace(version?.Warning))
        {
            if (await _popupManager
                    .ShowDialog(new MessagePopup(Localization.Message.UpgradeConfiguration + " " +
                                                 configuration.Description,
                        version.Warning ?? "",
                        PopupDialog.MessageType.Warning, PopupDialog.Result.Yes | PopupDialog.Result.No)
                    {
                        MessageIdentifier = "upgrade-configuration-warning",
                        ShowSave = true
                    })
                    .ConfigureAwait(true) !=
                PopupDialog.Result.Yes)
            {
                return;
            }
        }

        var familyGeneration = _familyAccountRelationApi.FindRelation(panelTypeId);

        // The check compares the stored configuration file against the target family's account
        // version, and its result is kept for the history file written on success.
        var upgradeCheckResult = _upgradeChecker.Perform(
            familyGeneration.AccountVersion,
            _configurationService.GetConfigurationFile(configuration.Guid).FilePath,
            configuration.AccountVersion,
            familyGeneration.AccountVersionName);

        // Confirmation is asked only when the check reports details. An empty Details string skips
        // the question and continues.
        if (!string.IsNullOrEmpty(upgradeCheckResult.Details) &&
            await _popupManager
                .ShowDialog(new MessagePopup(Localization.Message.UpgradeConfiguration + " " +
                                             configuration.Name,
                    string.Join(Environment.NewLine, upgradeCheckResult.Details, Localization.Message.DoYouWantToProceed),
                    PopupDialog.MessageType.Question, PopupDialog.Result.Yes | PopupDialog.Result.No)
                {
                    Headline = Localization.Message.SomeRulesWillChangeAfterUpgrade,
                    ShowSave = true
                })
                .ConfigureAwait(true) !=
            PopupDialog.Result.Yes)
        {
            return;
        }

        // The panel type id is narrowed to short for the upgrade service. Any result other than Ok
        // shows a mapped error and stops.
        var upgradeConfigurationResult = _upgradeConfigurationService.UpgradeTo(configuration, (short)panelTypeId);
        if (upgradeConfigurationResult.Result != UpgradeResult.Ok)
        {
            IPopupModel popupModel = new MessagePopup(Localization.Message.Upgrade,
                GenerateUpgradeFailedMessage(upgradeConfigurationResult.Result),
                PopupDialog.MessageType.Error, PopupDialog.Result.Ok)
            {
                MessageIdentifier = "upgrade-configuration-failed",
                ShowSave = true
            };
            await _popupManager.ShowDialog(popupModel);
            return;
        }

        // The history file sits next to the upgraded file, named after it without extension; for
        // example, the path dir/site.cfg gives dir/site.
        var configurationFileName = Path.GetFileNameWithoutExtension(upgradeConfigurationResult.FilePath);
        var directory = Path.GetDirectoryName(upgradeConfigurationResult.FilePath)!;
        _upgradeChecker.SaveUpgradeHistoryFile(upgradeCheckResult, Path.Combine(directory, configurationFileName));
        // Reloading adds the upgraded configuration as a new, highlighted and selected model if
        // the service now reports one under a new Guid.
        await LoadConfigurations();
    }

    /// <summary>
    ///     Converts the configuration to the given panel type.
    /// </summary>
    /// <param name="configuration">The configuration.</param>
    /// <param name="panelTypeId">The panel type id.</param>
    public async Task ConvertConfiguration(Domain.Configuration configuration,
        int panelTypeId)
    {
        // Conversion uses the same path as upgrade, since UpgradeConfiguration also searches
        // ConvertList.
        await UpgradeConfiguration(configuration, panelTypeId);
    }

    /// <summary>
    /// Items start disabled and get no icon. Their ComputeAction loads the migration and then sets
    /// an error or warning icon from Reason and Warning and enables the item. The disabled header
    /// item is placed first.
    /// </summary>
    private IEnumerable<MenuItemModel> CreateUpgradeToMenuItemList(Domain.Configuration configuration)
    {
        return configuration.UpgradeList
            .Select(accountVersionMigration => new MenuItemModel
            {
                AutomationId = accountVersionMigration.TargetAccountLabel,
                Name = accountVersionMigration.TargetAccountLabel,
                IsEnabled = false,
                Command = new AsyncCommand(() => UpgradeConfiguration(configuration,
                    accountVersionMigration.TargetPanelTypeId)),
                ComputeAction = model =>
                {
                    accountVersionMigration.Load();
                    model.MenuIcon = GetAlertIconIfRequired(accountVersionMigration.Reason,
                        accountVersionMigration.Warning);
                    model.IsEnabled = true;
                }
            })
            .Prepend(new MenuItemModel { AutomationId = "ConvertToHeadItem", Name = Localization.Message.UpgradeTo, IsEnabled = false });
    }

    /// <summary>
    /// Convert items are enabled at once and have no ComputeAction, so their migrations are not
    /// loaded here and they carry no alert icon.
    /// </summary>
    private IEnumerable<MenuItemModel> CreateConvertToMenuItemList(Domain.Configuration configuration)
    {
        return configuration.ConvertList
            .Select(accountVersionMigration => new MenuItemModel
            {
                AutomationId = accountVersionMigration.TargetAccountLabel,
                Name = accountVersionMigration.TargetAccountLabel,
                IsEnabled = true,
                Command = new AsyncCommand(() => ConvertConfiguration(configuration,
                    accountVersionMigration.TargetPanelTypeId))
            })
            .Prepend(new MenuItemModel { AutomationId = "ConvertToHeadItem", Name = Localization.Message.ConvertTo, IsEnabled = false });
    }

    private GraphicsIcon? GetAlertIconIfRequired(string? error, string? warning)
    {
        // An error reason takes precedence over a warning, and null means no icon.
        if (!string.IsNullOrWhiteSpace(error))
        {
            return GraphicsIcon.ResourceIconError;
        }

        if (!string.IsNullOrWhiteSpace(warning))
        {
            return GraphicsIcon.ResourceIconWarning;
        }

        return null;
    }

    public ConfigurationModel PopulateConfigurationModel(ConfigurationModel configurationModel,
        Domain.Configuration configuration)
    {
        // Both menu collections are replaced by new ones, not edited. The same model instance is
        // returned so calls can be chained.
        configurationModel.UpgradeTo =
            new ObservableCollection<MenuItemModel>(CreateUpgradeToMenuItemList(configuration));
        configurationModel.ConvertTo =
            new ObservableCollection<MenuItemModel>(CreateConvertToMenuItemList(configuration));
        return configurationModel;
    }

    /// <summary>
    ///     Shows a message that is not possible to upgrade the account version of the configuration.
    /// </summary>
    /// <param name="configuration">The configuration.</param>
    /// <param name="reason">The reason why it is not possible to upgrade.</param>
    private async Task ShowMessageImpossibleToUpgrade(string configuration, string? reason)
    {
        // The title joins the localized heading with the given text, which UpgradeConfiguration
        // passes as the configuration's Description. A null reason becomes an empty message.
        IPopupModel popupModel = new MessagePopup(Localization.Message.UpgradeConfiguration + " " + configuration,
            reason ?? "",
            PopupDialog.MessageType.Error, PopupDialog.Result.Ok)
        {
            MessageIdentifier = "impossible-to-upgrade",
            ShowSave = true
        };
        await _popupManager.ShowDialog(popupModel);
    }

    private string GenerateUpgradeFailedMessage(UpgradeResult result)
    {
        // Only these two results get a specific message, and every other non-Ok result gets the
        // generic one.
        switch (result)
        {
            case UpgradeResult.LsnBusNotEn54_13Compliant:
                return Localization.Message.LsnBusContainsNonEn54_13CompliatDevices;
            case UpgradeResult.InvalidPackage:
                return Localization.Message.InvalidConfigurationFile;
            default:
                return Localization.Message.UnableToUpgradeTheConfiguration;
        }
    }
}
