/*
 * Backs the new-configuration form. The user picks a source, either an empty starting point or an
 * existing configuration, then a generation, panel and account through a cascade in which each
 * setter refills the next list and picks a default. Creating builds a ConfigurationNewRequest,
 * normalizes and validates the name, calls the configuration service, and on success navigates
 * back to the configurations list, optionally asking it to open the new item. The constructor
 * loads only the generations; ResetData fills the source list and sets the default selections.
 */
namespace Ixdalin.BT.RPS.UI.Application.ViewModels
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Input;

    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Service.Configuration;
    using Ixdalin.BT.RPS.UI.Application.Commands;
    using Ixdalin.BT.RPS.UI.Application.Models;
    using Ixdalin.BT.RPS.UI.Application.Services;
    using Ixdalin.BT.RPS.UI.Application.Services.Configurations;
    using Ixdalin.BT.RPS.UI.Theme;
    using Ixdalin.BT.RPS.UI.Theme.Commands;
    using Ixdalin.BT.RPS.UI.Theme.Models;

    using global::RAMV.GlobalSettings;

    using Localization;

    using ConfigurationOpenRequest = Ixdalin.BT.RPS.UI.Application.ViewModels.ConfigurationOpenRequest;


    // ReSharper disable once ClassNeverInstantiated.Global
    public class CreateConfigurationViewModel : ViewModelBase
    {
        private readonly IConfigurationNewDataProvider _configurationNewDataProvider;
        private readonly IConfigurationService _configurationService;
        private readonly IConfigurationNewSourceItemGenerator _configurationCreationOptionsFetcher;
        private readonly IConfigurationNewRequestValidator _configurationNewRequestValidator;
        /// <summary>
        /// ErrorMessage holds service failures and is cleared when a selection changes;
        /// ValidationErrorMessage holds validator text and is cleared when the name is edited.
        /// </summary>
        private string _errorMessage;
        private string _validationErrorMessage;
        private string _configurationName = string.Empty;
        private string _configurationDescription = string.Empty;
        private IConfigurationNewSourceItem _configurationNewSourceSelectedItem;
        private PanelGeneration _generationSelectedItem;
        private Panel _selectedPanel;
        private PanelAccountVersion _accountSelectedItem;

        public ObservableRangeCollection<PanelGeneration> Generations { get; } = new ObservableRangeCollection<PanelGeneration>();

        public ObservableRangeCollection<Panel> Panels { get; } = new ObservableRangeCollection<Panel>();

        public ObservableRangeCollection<PanelAccountVersion> Accounts { get; } = new ObservableRangeCollection<PanelAccountVersion>();

        public ObservableRangeCollection<IConfigurationNewSourceItem> ConfigurationNewSourceItems { get; } =
            new ObservableRangeCollection<IConfigurationNewSourceItem>();

        /// <summary>
        /// Virtual, so the template subclass exposes its own commands in place of these.
        /// </summary>
        public virtual ICommand CreateCommand { get; }

        public virtual ICommand CreateAndOpenCommand { get; }

        public virtual ICommand NavigateBack { get; }

        public override string Title => Message.NewConfiguration;

        public CreateConfigurationViewModel(
            IConfigurationNewDataProvider configurationNewDataProvider,
            IConfigurationService configurationService,
            IConfigurationNewSourceItemGenerator configurationCreationOptionsFetcher,
            LayoutNavigationService<ConfigurationsViewModel> navigationServiceReturnToConfigurations,
            IConfigurationNewRequestValidator configurationNewRequestValidator)
        {
            _configurationNewDataProvider = configurationNewDataProvider;
            _configurationService = configurationService;
            _configurationCreationOptionsFetcher = configurationCreationOptionsFetcher;
            _configurationNewRequestValidator = configurationNewRequestValidator;

            CreateCommand = new DelegateCommand(this.CreateAndNavigate);
            CreateAndOpenCommand = new DelegateCommand(this.CreateNavigateAndMarkToOpen);
            NavigateBack = new NavigateCommand(navigationServiceReturnToConfigurations);

            // Generations are loaded once here; ResetData and the selection logic only choose
            // among them.
            Generations.ReplaceRange(_configurationNewDataProvider.GetPanelGenerations());
        }

        public PanelGeneration GenerationSelectedItem
        {
            get => _generationSelectedItem;
            set
            {
                // Re-selecting the current generation returns early, so panels and accounts are
                // not reloaded.
                if (_generationSelectedItem == value)
                {
                    return;
                }

                _generationSelectedItem = value;
                this.OnPropertyChanged();

                if (value != null)
                {
                    // Changing the generation refills the panels and selects the first one, which
                    // in turn refills the accounts. Panels.First expects every generation to offer
                    // at least one panel.
                    Panels.ReplaceRange(_configurationNewDataProvider.GetAvailablePanels(GenerationSelectedItem));

                    PanelSelectedItem = Panels.First();
                }
            }
        }

        public Panel PanelSelectedItem
        {
            get => _selectedPanel;
            set
            {
                if (_selectedPanel == value)
                {
                    return;
                }

                _selectedPanel = value;
                this.OnPropertyChanged();

                if (value != null)
                {
                    // The previous account is captured before the list is replaced, so the same
                    // account version can stay selected across panel changes.
                    var selectedAccount = _accountSelectedItem;

                    Accounts.ReplaceRange(_configurationNewDataProvider.GetAvailableAccounts(GenerationSelectedItem, PanelSelectedItem));

                    var accountToBeSet = Accounts.FirstOrDefault(item =>
                        item.AccountVersionUid == selectedAccount?.AccountVersionUid);

                    // If the new panel offers the previously selected account version, that
                    // version stays selected; otherwise the last account in the new list is
                    // chosen, so the list must not be empty.
                    AccountSelectedItem = accountToBeSet ?? Accounts.Last();
                    ErrorMessage = string.Empty;
                }
            }
        }

        public PanelAccountVersion AccountSelectedItem
        {
            get => _accountSelectedItem;
            set
            {
                if (_accountSelectedItem == value)
                {
                    return;
                }

                _accountSelectedItem = value;
                this.OnPropertyChanged();

                if (value != null)
                {
                    ErrorMessage = string.Empty;
                }
            }
        }

        public IConfigurationNewSourceItem ConfigurationNewSourceSelectedItem
        {
            get => _configurationNewSourceSelectedItem;
            set
            {
                // Header entries in the source list are ignored, so choosing one leaves the
                // previous source selected.
                if (_configurationNewSourceSelectedItem == value || value is DropDownHeaderItem)
                {
                    return;
                }

                _configurationNewSourceSelectedItem = value;
                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(IsNew));
                if (value != null)
                {
                    ErrorMessage = string.Empty;
                    // Only a non-null source triggers UpdateSelectedOptions; setting null just
                    // clears the selection.
                    this.UpdateSelectedOptions();
                }
            }
        }


        public string ConfigurationName
        {
            get => _configurationName;
            set
            {
                _configurationName = value;
                ValidationErrorMessage = string.Empty;

                this.OnPropertyChanged();
                this.OnPropertyChanged(nameof(CanCreate));
            }
        }

        public virtual bool CanCreate => !string.IsNullOrWhiteSpace(_configurationName);

        /// <summary>
        /// False both when no source is selected and when an existing configuration is the source.
        /// </summary>
        public bool IsNew => ConfigurationNewSourceSelectedItem is ConfigurationNewEmptySourceItem;

        public string ErrorMessage
        {
            get => _errorMessage;
            set
            {
                _errorMessage = value;
                this.OnPropertyChanged();
            }
        }

        public string ValidationErrorMessage
        {
            get => _validationErrorMessage;
            set
            {
                _validationErrorMessage = value;
                this.OnPropertyChanged();
            }
        }

        public string ConfigurationNameLabel =>
            string.Format(Message.XName, Message.Configuration) + "*";

        public string ConfigurationDescription
        {
            get => _configurationDescription;
            set
            {
                _configurationDescription = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Aligns the generation and account with the chosen source. For an empty source it picks
        /// the last generation. For an existing one it maps the source's account version to a panel
        /// tier, selects the generation with that Uid, then selects the matching account. If no
        /// generation or no account matches, it stops and keeps the current selections.
        /// </summary>
        private void UpdateSelectedOptions()
        {
            if (IsNew)
            {
                GenerationSelectedItem = Generations.LastOrDefault();
            }
            else
            {
                var sourceSelectedItem = (ConfigurationNewExistingSourceItem)ConfigurationNewSourceSelectedItem;
                var panelTier = _configurationNewDataProvider.
                    GetPanelTierFromAccountVersion(sourceSelectedItem.FamilyGenerationAccountVersion);

                var generationToBeSet = Generations.FirstOrDefault(item =>
                    item.Uid.Equals(panelTier.Uid));

                if (generationToBeSet == null)
                {
                    return;
                }

                // This must precede the account lookup: a different generation refills Panels and
                // Accounts through the cascade, and the lookup below searches the refreshed
                // Accounts list.
                this.GenerationSelectedItem = generationToBeSet;

                var accountToBeSet = Accounts.FirstOrDefault(item =>
                    item.AccountVersionUid.Equals(sourceSelectedItem.FamilyGenerationAccountVersion.AccountVersionUid));

                if (accountToBeSet == null)
                {
                    return;
                }

                this.AccountSelectedItem = accountToBeSet;
            }
        }

        /// <summary>
        /// Returns null after a validation failure and the service response otherwise. The previous
        /// service error is cleared only once validation passes. When creation fails, the error
        /// text comes from the response's exception, or is null if it has none.
        /// </summary>
        private CreateConfigurationResponse CreateConfiguration()
        {
            var request = CreateNewConfigurationInstance();
            // The name copied into the request is replaced by its trimmed form passed through
            // CUtility.ConvertSpecialChars, so the validator and the service both see that value.
            request.Name = CUtility.ConvertSpecialChars(ConfigurationName.Trim());

            var errorMessage = ValidateNewRequest(request);

            if (!string.IsNullOrWhiteSpace(errorMessage))
            {
                ValidationErrorMessage = errorMessage;
                return null;
            }

            ErrorMessage = string.Empty;
            var response = _configurationService.CreateConfiguration(request);

            if (!response.IsCreated)
            {
                ErrorMessage = response.Exception?.Message;
            }

            return response;
        }

        private void CreateAndNavigate()
        {
            var response = CreateConfiguration();

            if (response?.IsCreated == true)
            {
                // A null parameter returns to the configurations list without selecting or opening
                // anything.
                NavigateBack.Execute(null);
            }
        }

        private void CreateNavigateAndMarkToOpen()
        {
            var response = CreateConfiguration();

            if (response?.IsCreated == true)
            {
                // The open request carries the new Guid, so the destination can open the created
                // configuration.
                NavigateBack.Execute(new ConfigurationOpenRequest(response.Guid));
            }
        }

        /// <summary>
        /// For an empty source, the selected generation and account describe the new configuration;
        /// for an existing source only its Guid is sent. It expects a source of one of these two
        /// kinds to be selected.
        /// </summary>
        private ConfigurationNewRequest CreateNewConfigurationInstance()
        {
            if (ConfigurationNewSourceSelectedItem is ConfigurationNewEmptySourceItem)
            {
                return new ConfigurationNewRequest()
                {
                    Name = ConfigurationName,
                    Description = ConfigurationDescription,
                    PanelTier = GenerationSelectedItem.Source,
                    FamilyGenerationAccountVersion = AccountSelectedItem.Source
                };
            }

            var source = (ConfigurationNewExistingSourceItem)ConfigurationNewSourceSelectedItem;
            return new ConfigurationNewRequest()
            {
                Name = ConfigurationName,
                Description = ConfigurationDescription,
                SourceGuid = source.Guid
            };
        }

        /// <summary>
        /// Clearing ConfigurationName through its setter also drops the validation message. The
        /// source list is refetched on every reset, and the empty source is selected when one is
        /// present.
        /// </summary>
        public virtual void ResetData()
        {
            ConfigurationName = string.Empty;
            ConfigurationDescription = string.Empty;
            ErrorMessage = string.Empty;

            ConfigurationNewSourceItems.ReplaceRange(_configurationCreationOptionsFetcher.FetchAll());
            ConfigurationNewSourceSelectedItem = ConfigurationNewSourceItems.FirstOrDefault(items => items is ConfigurationNewEmptySourceItem);
            // If the source selection did not change or no empty source exists, the source setter
            // skips UpdateSelectedOptions, so this line still resets the generation; otherwise it
            // repeats the same value and returns early.
            GenerationSelectedItem = Generations.LastOrDefault();
        }

        /// <summary>
        /// Returns null when the validator succeeds. Otherwise each error's message is appended in
        /// order with no separator, so NameMissing followed by InvalidCharacters yields both texts
        /// in one string. The template subclass calls this as well.
        /// </summary>
        internal string ValidateNewRequest(ConfigurationNewRequest source)
        {
            var response = _configurationNewRequestValidator.Validate(source);

            if (response.Success)
            {
                return null;
            }

            var sb = new StringBuilder();

            foreach (var validatorError in response.Errors)
            {
                sb.Append(ComposeValidationMessage(source, validatorError.Error));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Turns one error code into localized text. A duplicate name appends " - " and the name;
        /// invalid characters quote the name (empty if null) and list the unsupported characters;
        /// unknown codes fall back to a generic message.
        /// </summary>
        private string ComposeValidationMessage(ConfigurationNewRequest source, ConfigurationValidatorError.ErrorCode finding)
        {
            string validationErrorMessage;

            switch (finding)
            {
                case ConfigurationValidatorError.ErrorCode.NameDuplicated:
                    validationErrorMessage = string.Format(Message.XOrYAlreadyExist, Message.Configuration, Message.Template.ToLower()) + " - " + source.Name;
                    break;
                case ConfigurationValidatorError.ErrorCode.InvalidCharacters:
                    validationErrorMessage = string.Format(Message.InvalidCharactersDetectedInX, source.Name ?? "") + " " +
                                             string.Format(Message.TheFollowingCharactersAreNotSupportedX, "\\/:*?\"<>|'.");

                    break;
                case ConfigurationValidatorError.ErrorCode.NameMissing:
                    validationErrorMessage = string.Format(Message.XIsMissing, Message.Name) + ".";
                    break;
                default:
                    validationErrorMessage = Message.UnknownValidationError;
                    break;
            }

            return validationErrorMessage;
        }
    }
}
