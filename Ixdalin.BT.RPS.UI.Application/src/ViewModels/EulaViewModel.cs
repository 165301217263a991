/*
 * Shows the licence agreement text under a localized title, fetching the text from IEulaLicenceApi
 * each time Text is read.
 */
namespace Ixdalin.BT.RPS.UI.Application.ViewModels
{
    using Ixdalin.BT.RPS.UI.Application.States;

    using global::BRATEZA.PanelConfig.Common.EULA;

    using Localization;

    public sealed class EulaViewModel : TextViewModel
    {
        private readonly IEulaLicenceApi _eulaLicenceApi;

        public override string Title => Message.EndUserLicenseAgreement;

        public override string Text => _eulaLicenceApi.GetEula();

        public EulaViewModel(IEulaLicenceApi eulaLicenceApi, ApplicationState applicationState)
        {
            _eulaLicenceApi = eulaLicenceApi;
            // A language switch re-raises Title, whose localized string is read again on each
            // access.
            applicationState.LanguageChange += ApplicationStateOnLanguageChange;
        }

        void ApplicationStateOnLanguageChange(object sender, System.Globalization.CultureInfo e)
        {
            this.OnPropertyChanged(nameof(Title));
        }
    }
}
