/*
 * Backs a navigation menu with five pages. Each command pairs one page with its own
 * LayoutNavigationService. The selection flags are computed on every read by testing the type of
 * NavigationState's current layout view model. The page titles are read on every read from the
 * injected page view models. Because none of these values are stored, the class listens for
 * navigation changes and language changes and raises property-changed for the affected names,
 * which is what makes bound views re-read them.
 */
using System.Globalization;
using System.Windows.Input;
using Ixdalin.BT.RPS.UI.Application.Commands;
using Ixdalin.BT.RPS.UI.Application.Services;
using Ixdalin.BT.RPS.UI.Application.States;
using Ixdalin.BT.RPS.UI.Theme;

namespace Ixdalin.BT.RPS.UI.Application.ViewModels;

public sealed class NavigationViewModel : ViewModelBase
{
    #region Fields

    /// <summary>
    /// Shared navigation state. Its CurrentLayoutViewModel is the single source for every
    /// Is…PageSelected flag, so no selection is stored here.
    /// </summary>
    private readonly NavigationState _navigationState;
    private readonly ConfigurationsViewModel _configurationsViewModel;
    private readonly ConfigurationTemplatesViewModel _configurationTemplatesViewModel;
    private readonly AboutViewModel _aboutViewModel;
    private readonly EulaViewModel _eulaViewModel;
    private readonly OssViewModel _ossViewModel;

    #endregion

    #region PublicMembers

    public ICommand NavigateConfigurationsCommand { get; }

    public ICommand NavigateTemplatesCommand { get; }

    public ICommand NavigateAboutCommand { get; }

    public ICommand NavigateEulaCommand { get; }

    public ICommand NavigateOssCommand { get; }

    /// <summary>
    /// Type test against the current layout view model: it is true when that object is a
    /// ConfigurationsViewModel and false when it is null or another page's view model.
    /// </summary>
    public bool IsConfigurationsPageSelected => _navigationState.CurrentLayoutViewModel is ConfigurationsViewModel;

    public bool IsTemplatesPageSelected => _navigationState.CurrentLayoutViewModel is ConfigurationTemplatesViewModel;

    public bool IsAboutPageSelected => _navigationState.CurrentLayoutViewModel is AboutViewModel;

    public bool IsEulaPageSelected => _navigationState.CurrentLayoutViewModel is EulaViewModel;

    public bool IsOssPageSelected => _navigationState.CurrentLayoutViewModel is OssViewModel;

    /// <summary>
    /// Titles are read through on each get, so after a culture change a view shows the new text
    /// only once the matching property-changed is raised.
    /// </summary>
    public string ConfigurationsPageTitle => _configurationsViewModel.Title;
    public string TemplatesPageTitle => _configurationTemplatesViewModel.Title;
    public string AboutPageTitle => _aboutViewModel.Title;
    public string EulaPageTitle => _eulaViewModel.Title;
    public string OssPageTitle => _ossViewModel.Title;

    #endregion

    #region Constructor

    public NavigationViewModel(NavigationState navigationState, ApplicationState applicationState,
        LayoutNavigationService<ConfigurationsViewModel> layoutNavigationServiceConfigurations,
        LayoutNavigationService<ConfigurationTemplatesViewModel> layoutNavigationServiceTemplates,
        LayoutNavigationService<AboutViewModel> layoutNavigationServiceAbout,
        LayoutNavigationService<EulaViewModel> layoutNavigationServiceEula,
        LayoutNavigationService<OssViewModel> layoutNavigationServiceOss,
        ConfigurationsViewModel configurationsViewModel,
        ConfigurationTemplatesViewModel configurationTemplatesViewModel,
        AboutViewModel aboutViewModel,
        EulaViewModel eulaViewModel,
        OssViewModel ossViewModel)
    {
        _navigationState = navigationState;
        _configurationsViewModel = configurationsViewModel;
        _configurationTemplatesViewModel = configurationTemplatesViewModel;
        _aboutViewModel = aboutViewModel;
        _eulaViewModel = eulaViewModel;
        _ossViewModel = ossViewModel;
        // Each command is built around the navigation service typed to one page, so a button binds
        // to its page simply by picking the matching command.
        NavigateConfigurationsCommand = new NavigateCommand(layoutNavigationServiceConfigurations);
        NavigateTemplatesCommand = new NavigateCommand(layoutNavigationServiceTemplates);
        NavigateAboutCommand = new NavigateCommand(layoutNavigationServiceAbout);
        NavigateEulaCommand = new NavigateCommand(layoutNavigationServiceEula);
        NavigateOssCommand = new NavigateCommand(layoutNavigationServiceOss);
        // These two subscriptions keep the computed flags and titles current in bindings; without
        // them views would keep the values read at first binding.
        _navigationState.CurrentLayoutViewModelChanged += NavigationStateOnCurrentLayoutViewModelChanged;
        applicationState.LanguageChange += ApplicationStateOnLanguageChange;
    }

    #endregion

    #region EventHandling

    private void ApplicationStateOnLanguageChange(object sender, CultureInfo e)
    {
        // The strings must equal the property names exactly. Renaming a title property without
        // updating its string here stops that title from refreshing on a language change.
        OnPropertyChanged("ConfigurationsPageTitle");
        OnPropertyChanged("TemplatesPageTitle");
        OnPropertyChanged("AboutPageTitle");
        OnPropertyChanged("EulaPageTitle");
        OnPropertyChanged("OssPageTitle");
    }

    private void NavigationStateOnCurrentLayoutViewModelChanged()
    {
        // All five flags are raised on any change because one navigation can turn one page's flag
        // off and another's on.
        OnPropertyChanged("IsConfigurationsPageSelected");
        OnPropertyChanged("IsTemplatesPageSelected");
        OnPropertyChanged("IsAboutPageSelected");
        OnPropertyChanged("IsEulaPageSelected");
        OnPropertyChanged("IsOssPageSelected");
    }

    #endregion
}
