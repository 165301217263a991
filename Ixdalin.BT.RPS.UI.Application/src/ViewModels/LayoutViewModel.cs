/*
 * Composes the main layout from the navigation and header view models and shows whatever view
 * model NavigationState holds as current, along with its title. When navigation changes the
 * current view model, it re-raises both Content and ContentTitle. On a language change it
 * re-raises ContentTitle alone, so the localized title is read again.
 */
namespace Ixdalin.BT.RPS.UI.Application.ViewModels
{
    using Ixdalin.BT.RPS.UI.Application.States;
    using Ixdalin.BT.RPS.UI.Theme;

    public sealed class LayoutViewModel : ViewModelBase
    {
        private readonly NavigationState _navigationState;
        private readonly ApplicationState _applicationState;
        public NavigationViewModel Navigation { get; }
        public HeaderViewModel Header { get; }
        /// <summary>
        /// Empty when no view model is current yet.
        /// </summary>
        public string ContentTitle => _navigationState.CurrentLayoutViewModel?.Title ?? string.Empty;
        public ViewModelBase Content => _navigationState.CurrentLayoutViewModel;

        public LayoutViewModel(ApplicationState applicationState, NavigationState navigationState, NavigationViewModel navigation, HeaderViewModel headerViewModel)
        {
            Navigation = navigation;
            Header = headerViewModel;

            _navigationState = navigationState;
            _applicationState = applicationState;

            _navigationState.CurrentLayoutViewModelChanged += OnCurrentLayoutViewModelChanged;
            _applicationState.LanguageChange += ApplicationStateOnLanguageChange;
        }

        void ApplicationStateOnLanguageChange(object sender, System.Globalization.CultureInfo e)
        {
            this.OnPropertyChanged(nameof(ContentTitle));
        }

        private void OnCurrentLayoutViewModelChanged()
        {
            OnPropertyChanged(nameof(Content));
            OnPropertyChanged(nameof(ContentTitle));
        }
    }
}
