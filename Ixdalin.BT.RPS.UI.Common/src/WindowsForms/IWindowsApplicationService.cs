/*
 * Contract the UI uses to call into the Windows Forms side of the application. It covers opening,
 * viewing, creating, upgrading and converting configurations, showing dialogs and options, export
 * and import, starting processes, and reading, changing and saving the language.
 */
namespace Ixdalin.BT.RPS.UI.Common.WindowsForms
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Ixdalin.BT.RPS.Domain;

    public interface IWindowsApplicationService
    {
        void OpenConfiguration(Guid configurationId);

        bool SetApplicationVisibilityResult(bool shouldBeShown);

        ConfigurationCreationResult CreateNewConfiguration();

        /// <summary>
        /// The dialog type must derive from BaseDialog and also implement both IBootable and
        /// ITranslatableDialog; the compiler enforces these constraints at each call site.
        /// </summary>
        void DisplayWinFormDialog<T>(T dialog) where T : BRATEZA.BaseDialog, Ixdalin.ST.RPS.CrossCutting.DI.IBootable, BRATEZA.PanelConfig.Common.l10n.ITranslatableDialog;

        void StartProcess(string location);

        void ViewConfiguration(Guid configurationId);

        ConfigurationConvertResult UpgradeConfigurationTo(Guid configurationId, int panelTypeId);

        ConfigurationConvertResult ConvertConfigurationTo(Guid configurationId, int panelTypeId);

        void OpenOptions();

        void InvokeExport(bool isBackupMode, IEnumerable<Configuration> configurations = null);

        InvokeImportResponse InvokeImport(bool isRestoreMode);

        void ChangeLanguage(CultureInfo language);

        CultureInfo GetCurrentLanguage();

        IEnumerable<Language> GetLanguages();

        void SaveLanguage(CultureInfo culture);
    }
}
