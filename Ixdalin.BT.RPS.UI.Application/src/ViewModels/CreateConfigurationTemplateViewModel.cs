/*
 * Drives the new-template form. It reuses the base form's source, generation, panel and account
 * selection and its validation, but keeps its own name and description fields and its own
 * commands. Both create commands build a TemplateNewRequest, normalize and validate the name, and
 * call the configuration service. Only on success do they navigate to the template list, with
 * either a select or an open request for the new item's Guid. ResetData runs the base reset first,
 * so the selections are restored before the template fields are cleared.
 */
namespace Ixdalin.BT.RPS.UI.Application.ViewModels
{
    using System;
    using System.Windows.Input;

    using Ixdalin.BT.RPS.Service.Configuration;
    using Ixdalin.BT.RPS.UI.Application.Commands;
    using Ixdalin.BT.RPS.UI.Application.Models;
    using Ixdalin.BT.RPS.UI.Application.Services;
    using Ixdalin.BT.RPS.UI.Application.Services.Configurations;
    using Ixdalin.BT.RPS.UI.Theme;
    using Ixdalin.BT.RPS.UI.Theme.Commands;

    using global::RAMV.GlobalSettings;

    using Localization;

    // ReSharper disable once ClassNeverInstantiated.Global
    public class CreateConfigurationTemplateViewModel : CreateConfigurationViewModel
    {
        private string _templateName = string.Empty;
        private string _templateDescription = string.Empty;
        private readonly IConfigurationService _configurationService;

        /// <summary>
        /// The base constructor also assigns commands, but these properties override the base ones,
        /// so anything reading CreateCommand, CreateAndOpenCommand or NavigateBack gets the
        /// instances created in this constructor.
        /// </summary>
        public override ICommand CreateCommand { get; }

        public override ICommand CreateAndOpenCommand { get; }

        public override ICommand NavigateBack { get; }

        public override string Title => Message.NewTemplate;

        public CreateConfigurationTemplateViewModel(
            IConfigurationNewDataProvider configurationNewDataProvider,
            IConfigurationService configurationService,
            IConfigurationNewSourceItemGenerator configurationCreationOptionsFetcher,
            LayoutNavigationService<ConfigurationTemplatesViewModel> navigationServiceReturnToTemplateConfigurations,
            LayoutNavigationService<ConfigurationsViewModel> navigationServiceReturnToConfigurations,
            IConfigurationNewRequestValidator configurationNewRequestValidator)

            : base(configurationNewDataProvider, configurationService, configurationCreationOptionsFetcher, navigationServiceReturnToConfigurations, configurationNewRequestValidator)
        {
            _configurationService = configurationService;

            CreateCommand = new DelegateCommand(this.CreateAndNavigate);
            CreateAndOpenCommand = new DelegateCommand(this.CreateNavigateAndMarkToOpen);
            // Back navigation goes to the template list rather than to the configurations list the
            // base class targets.
            NavigateBack = new NavigateCommand(navigationServiceReturnToTemplateConfigurations);
        }

        public string TemplateName
        {
            get => _templateName;
            set
            {
                _templateName = value;
                // Editing the name drops any earlier validator message, and CanCreate is re-raised
                // because it is computed from this field.
                ValidationErrorMessage = string.Empty;
                OnPropertyChanged();
                OnPropertyChanged(nameof(CanCreate));
            }
        }

        public string TemplateNameLabel => string.Format(Message.XName, Message.Template) + "*";

        public string TemplateDescription
        {
            get => _templateDescription;
            set
            {
                _templateDescription = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Only the template name counts here; the base ConfigurationName is not consulted, and a
        /// whitespace-only name counts as empty.
        /// </summary>
        public override bool CanCreate => !string.IsNullOrWhiteSpace(_templateName);

        /// <summary>
        /// On a validation failure it shows the validator text and returns null. Otherwise it
        /// returns the service response, whose IsCreated callers must check. A failed create puts
        /// the exception's message into ErrorMessage.
        /// </summary>
        private CreateConfigurationResponse CreateTemplate()
        {
            var templateNewRequest = this.CreateInstance();
            // The raw name copied by CreateInstance is replaced by its trimmed form passed through
            // CUtility.ConvertSpecialChars, so validation and the service both see that value.
            templateNewRequest.Name = CUtility.ConvertSpecialChars(TemplateName.Trim());
            var errorMessage = ValidateNewRequest(templateNewRequest);

            if (!string.IsNullOrWhiteSpace(errorMessage))
            {
                ValidationErrorMessage = errorMessage;
                return null;
            }

            var response = _configurationService.CreateConfiguration(templateNewRequest);
            if (!response.IsCreated)
            {
                ErrorMessage = response.Exception.Message;
            }

            return response;
        }

        private void CreateAndNavigate()
        {
            var response = CreateTemplate();

            if (response?.IsCreated == true)
            {
                // The null check covers the validation-failure path, where no response exists; on
                // success the new Guid is handed to the template list as a select request.
                NavigateBack.Execute(new ConfigurationSelectRequest(response.Guid));
            }
        }

        private void CreateNavigateAndMarkToOpen()
        {
            var response = CreateTemplate();

            if (response?.IsCreated == true)
            {
                NavigateBack.Execute(new ConfigurationOpenRequest(response.Guid));
            }
        }

        public override void ResetData()
        {
            // The base reset reloads the source items and restores the default selections; the
            // template fields are then cleared through their setters, so bindings are notified.
            base.ResetData();
            TemplateName = string.Empty;
            TemplateDescription = string.Empty;
        }
      

        /// <summary>
        /// With the empty source item, the selected generation and account define the template;
        /// otherwise only the existing source's Guid is sent. It expects a source of one of these
        /// two kinds to be selected.
        /// </summary>
        private TemplateNewRequest CreateInstance()
        {
            if (ConfigurationNewSourceSelectedItem is ConfigurationNewEmptySourceItem)
            {
                return new TemplateNewRequest
                {
                    Name = TemplateName,
                    Description = TemplateDescription,
                    PanelTier = GenerationSelectedItem.Source,
                    FamilyGenerationAccountVersion = AccountSelectedItem.Source
                };
            }

            var source = (ConfigurationNewExistingSourceItem)ConfigurationNewSourceSelectedItem;
            return new TemplateNewRequest
            {
                Name = TemplateName,
                Description = TemplateDescription,
                SourceGuid = source.Guid
            };
        }
    }
}
