/*
 * Feeds a licensing page that lists open-source licenses. The constructor converts each license
 * enumerated by IOssLicenceApi into an OssLicense, selects the first one, and wires a command that
 * opens a license's file through the Windows application service. The acknowledgment text is
 * fetched from the API on every read, and Title is re-announced when the language changes.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Ixdalin.BT.RPS.UI.Application.Contracts;
using Ixdalin.BT.RPS.UI.Application.Models;
using Ixdalin.BT.RPS.UI.Application.States;
using Ixdalin.BT.RPS.UI.Theme;
using Ixdalin.BT.RPS.UI.Theme.Commands;
using Ixdalin.BT.RPS.UI.Theme.WindowsForms;
using BRATEZA.PanelConfig.Common.OSS;
using Localization;

namespace Ixdalin.BT.RPS.UI.Application.ViewModels;

public sealed class OssViewModel : ViewModelBase
{
    #region Fields

    private readonly IOssLicenceApi _ossLicenceApi;
    private readonly IWindowsApplicationService _windowsApplicationService;
    private OssLicense _selectedLicense;

    #endregion

    #region PublicMembers

    public override string Title => Message.Licensing;

    /// <summary>
    /// Not cached: each binding read calls CollectAcknowledgements again.
    /// </summary>
    public string Acknowledgments => _ossLicenceApi.CollectAcknowledgements();

    public ObservableCollection<OssLicense> LicenseList { get; }

    public OssLicense SelectedLicense
    {
        get => _selectedLicense;
        set
        {
            // Skips both the assignment and the notification when the same instance is set again.
            if (value == _selectedLicense)
                return;
            // A null value is replaced by OssLicense.NullLicense, so after construction the getter
            // returns that placeholder rather than null.
            _selectedLicense = value ?? OssLicense.NullLicense;
            OnPropertyChanged();
        }
    }

    public DelegateCommand<OssLicense> OpenLicenseCommand { get; }

    #endregion

    #region Constructor

    public OssViewModel(IOssLicenceApi ossLicenceApi,
        ApplicationState applicationState, IWindowsApplicationService windowsApplicationService)
    {
        _ossLicenceApi = ossLicenceApi;
        _windowsApplicationService = windowsApplicationService;
        var licenses = ossLicenceApi.EnumerateLicenses();
        LicenseList = new ObservableCollection<OssLicense>(licenses.Select(info => info.ToOssLicense()));
        OpenLicenseCommand = new DelegateCommand<OssLicense>(OpenLicenseExternal);
        // With an empty list, FirstOrDefault yields null and the setter stores NullLicense
        // instead.
        SelectedLicense = LicenseList.FirstOrDefault();
        applicationState.LanguageChange += ApplicationStateOnLanguageChange;
    }

    #endregion

    #region EventHandling

    /// <summary>
    /// Raising "Title" makes bindings re-read Message.Licensing in the new culture.
    /// </summary>
    private void ApplicationStateOnLanguageChange(object sender, CultureInfo e) => OnPropertyChanged("Title");

    private void OpenLicenseExternal(OssLicense licenseInfo)
    {
        // Opens whatever FilePath the license passed as the command parameter carries.
        _windowsApplicationService.OpenFileExternal(licenseInfo.FilePath);
    }

    #endregion
}
