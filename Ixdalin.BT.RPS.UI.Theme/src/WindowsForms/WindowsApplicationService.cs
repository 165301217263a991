/*
 * Connects the WPF application to the WinForms panel-configuration components. It opens
 * configuration and template dialogs, runs export, backup, import and restore through CCruxDialog,
 * and reads or writes the UI language. Database work goes through the CDatabaseManager singleton
 * and acts as the "ADMIN" operator record. The INI reader built in the constructor is shared:
 * OpenConfigurationOrTemplate reads the Installation/LangId value and ChangeLanguage writes it.
 * Import and restore choose an importer from the file extension, run it, restore assets, and then
 * build a localized summary from the importer's counts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.BT.RPS.Service.Settings;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Ixdalin.BT.RPS.UI.Theme.Popup;
using Localization;
using BRATEZA;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using RAMV.GlobalSettings;
using BRATEZA.Archive;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.l10n;
using BRATEZA.PanelConfig.Common.UI.Dialog.Settings;
using BRATEZA.PanelConfig.PanelView;

// ReSharper disable once CheckNamespace
namespace Ixdalin.BT.RPS.UI.Theme.WindowsForms
{
    public class WindowsApplicationService : IWindowsApplicationService
    {
        private const string ExplorerFilename = "explorer";

        private readonly ILogger _logger;
        private readonly ITranslation _translation;
        private readonly ISettings _settings;
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly Hashtable _dummyHashTable = new Hashtable();
        private readonly CIni _ini;
        /// <summary>
        /// Fetches the "ADMIN" operator only on first use, when a template is created or updated.
        /// The value is then cached for the lifetime of this service instance.
        /// </summary>
        private readonly Lazy<COperatorData> _defaultOperator = new Lazy<COperatorData>(() => 
            (COperatorData) CDatabaseManager.GetInstance().GetRecord(DataType.Operator, "ADMIN"));

        public WindowsApplicationService(
            ILogger logger,
            ITranslation translation,
            ISettings settings,
            IEnvironmentProvider environmentProvider,
            IDomainContextProvider domainContextProvider)
        {
            _logger = logger;
            _translation = translation;
            _settings = settings;
            _environmentProvider = environmentProvider;
            _domainContextProvider = domainContextProvider;
            // The INI reader is created once per service instance. The panel view's language id
            // and ChangeLanguage both go through it.
            _ini = new CIni("fsp5000rps.sys");
        }

        /// <summary>
        /// Loads the account by guid and passes three things to the panel view in a SortedList
        /// keyed by InterfaceModifiers: the account, a callback handler and an About menu item. The
        /// record's PanelType, cast to int, tells the view which panel kind to build.
        /// </summary>
        public void OpenConfigurationOrTemplate(Guid guid, Window parentWindow)
        {
            var databaseManager = CDatabaseManager.GetInstance();
            // A capacity of 1 is only the starting size; the list grows to hold all three entries.
            // Add throws if the same key is added twice.
            var storage = new SortedList(1);
            var callBackHandler = new CCallBackHandler(null);

            var record = (CAccountData) databaseManager.GetRecord(DataType.Account, guid);

            storage.Add(InterfaceModifiers.AccountInformation, record);
            storage.Add(InterfaceModifiers.CallbackRamVMain, callBackHandler);

            var menuItem = new System.Windows.Forms.MenuItem { Index = 1 , Text = _translation.GetString("R5M_MENU_HELP_3") };
            // Clicking the About item runs a static CCruxDialog handler, so the panel view needs
            // no instance of that dialog.
            menuItem.Click += CCruxDialog.oMIAboutRemoteProgrammer_Click;

            storage.Add(InterfaceModifiers.AboutBox, menuItem);

            using (var frmPanelView = new CMagicPanelFrmPanelView(
                       _ini.IniReadValue("Installation", "LangId"),
                       (int) record.PanelType,
                       null))
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // Init with the storage list must succeed before InitOver. If either call returns
                // false, the method returns without showing the dialog.
                if (!frmPanelView.bModify(InterfaceModifiers.Init, storage)) return;

                if (!frmPanelView.bModify(InterfaceModifiers.InitOver, null)) return;

                // The wrapper passes the WPF window's native handle as the owner, so the WinForms
                // dialog is modal over that window.
                frmPanelView.ShowDialog(new WpfWindowWrapper(parentWindow));
            }

            // Puts back the default cursor once the dialog closes, undoing the wait cursor set
            // before initialisation.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Shows an editable template dialog over a fresh account. On OK, the account is saved as a
        /// new template under the cached ADMIN operator, and the string id returned by New is
        /// parsed into the response Guid. On any other dialog result, the response keeps its
        /// default values.
        /// </summary>
        public CreateConfigurationTemplateResponse CreateConfigurationTemplate()
        {
            var response = new CreateConfigurationTemplateResponse();

            using (var dataview = new CTemplateDataView())
            {
                dataview.OperatorData = null;
                dataview.Data = CAccountData.Create();
                dataview.AllowDataEdit = true;
                dataview.DisplayDialog();
                if (dataview.DialogResult != System.Windows.Forms.DialogResult.OK)
                    return response;

                var templateList = CTemplateList.GetInstance();
                templateList.OperatorData = _defaultOperator.Value;
                // Guid.Parse throws FormatException if New returns text that is not a guid.
                response.Guid = Guid.Parse(templateList.New(dataview.Data));
                response.IsCreated = true;
            }

            return response;
        }

        /// <summary>
        /// Shows the template read-only. Returns false unless the user confirms with OK. On OK the
        /// record is still written back through Update under the cached ADMIN operator, and the
        /// method returns true.
        /// </summary>
        public bool ViewConfigurationTemplate(Guid configurationTemplateGuid)
        {
            var databaseManager = CDatabaseManager.GetInstance();
            var record = (CAccountData) databaseManager.GetRecord(DataType.Account, configurationTemplateGuid);

            using (var dataview = new CTemplateDataView())
            {
                dataview.OperatorData = null;
                dataview.Data = record;
                dataview.AllowDataEdit = false;
                dataview.DisplayDialog();
                if (dataview.DialogResult != System.Windows.Forms.DialogResult.OK)
                    return false;

                var templateList = CTemplateList.GetInstance();
                templateList.OperatorData = _defaultOperator.Value;
                templateList.Update(record);
                return true;
            }
        }

        /// <summary>
        /// The generic constraint accepts only dialogs that are BaseDialog, IBootable and
        /// ITranslatableDialog. The dialog is shown modally with no owner window.
        /// </summary>
        public void DisplayWinFormDialog<T>(T dialog)
            where T : BaseDialog, IBootable, ITranslatableDialog
        {
            dialog.ShowDialog();
        }

        public void StartProcess(string location)
        {
            Process.Start(location);
        }

        public Process OpenFileExternal(string filename)
        {
            // The filename is wrapped in quotes so that a path containing spaces reaches explorer
            // as a single argument.
            return Process.Start(ExplorerFilename, "\"" + filename + "\"");
        }

        /// <summary>
        /// Opens the panel data view for an existing configuration. The ADMIN operator is read from
        /// the database on every call rather than taken from the cached field. The record is saved
        /// only when the dialog leaves it marked Dirty.
        /// </summary>
        public void ViewConfiguration(Guid configurationGuid)
        {
            try
            {
                CDatabaseManager objCDatabaseManager = CDatabaseManager.GetInstance();
                CAccountData objCAccountData = (CAccountData) objCDatabaseManager.GetRecord(DataType.Account, configurationGuid);
                COperatorData objCOperatorData = (COperatorData) objCDatabaseManager.GetRecord(DataType.Operator, "ADMIN");

                using (CBaseDataViewDialog frmDataView = new CPanelDataView())
                {
                    frmDataView.OperatorData = objCOperatorData;
                    frmDataView.Data = objCAccountData;
                    frmDataView.AllowDataEdit = false;
                    // AllowDataEdit shall only be true when a template should be edited, and thus cannot be modified
                    frmDataView.EditAllowed = true;
                    frmDataView.DisplayDialog();
                }

                // When the user changed nothing, the method returns without touching the panel
                // list.
                if (!objCAccountData.Dirty)
                    return;

                // A new empty Hashtable is passed on every call to get the panel list instance
                // that performs the update.
                CPanelList objCPanelList = CPanelList.GetInstance(new Hashtable());
                objCPanelList.OperatorData = objCOperatorData;
                objCPanelList.Update(objCAccountData);
            }
            catch (FormatException ex)
            {
                // Only FormatException is logged here, and it is then rethrown unchanged. Other
                // exceptions pass up without being logged.
                _logger.Error(ex.Message);
                throw;
            }
        }

        public void OpenOptions()
        {
            // The settings dialog receives the same injected services this class holds and is
            // disposed once it closes.
            using (var dialog = new SettingsDialog(_settings, _environmentProvider, _domainContextProvider, _translation, _logger))
            {
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// When configurations is null, Export is called with true and no selection. Otherwise each
        /// configuration's Guid and Name is added as an export candidate and Export is called with
        /// false and that selection. An empty sequence still takes the selection path, with no
        /// candidates.
        /// </summary>
        public void InvokeExport(bool isBackupMode, IEnumerable<Domain.Configuration>? configurations = null)
        {
            using (var dialog = new CCruxDialog())
            {
                dialog.DefineLoggedOperator("ADMIN");

                if (configurations == null)
                {
                    dialog.Export(true, isBackupMode);
                }
                else
                {
                    var exportSelection = new CExportSelection();

                    foreach (var configuration in configurations)
                    {
                        exportSelection.AddExportCandidate(configuration.Guid, configuration.Name);
                    }

                    dialog.Export(false, isBackupMode, exportSelection);
                }
            }
        }

        /// <summary>
        /// Behaves the same as InvokeExport(true) with no configurations: Export(true, true) under
        /// the ADMIN operator.
        /// </summary>
        public void InvokeBackup()
        {
            using (var dialog = new CCruxDialog())
            {
                dialog.DefineLoggedOperator("ADMIN");
                dialog.Export(true, true);
            }
        }

        /// <summary>
        /// Asks for a file and imports it, in restore mode when isRestoreMode is true. An empty or
        /// cancelled path returns Failed. The extension is checked on the uppercased path.
        /// "backup.exp" or "data.xml" goes to CImportXML, which fills accountTable. A .PAR file is
        /// parsed into a new configuration and returned right away with no import. Any other file
        /// uses CImportDSF.
        /// </summary>
        public InvokeImportResponse InvokeImport(bool isRestoreMode)
        {
            using (var dialog = new CCruxDialog())
            {
                dialog.DefineLoggedOperator("ADMIN");
                var importPath = dialog.GetFileToImport(isRestoreMode);

                if (string.IsNullOrEmpty(importPath))
                {
                    return InvokeImportResponse.Failed;
                }
                
                var importPathUppercase = importPath!.ToUpper(new CultureInfo(""));
                CImport oCImport;
                Hashtable accountTable = new Hashtable();

                if (importPathUppercase.EndsWith("XML") || importPathUppercase.EndsWith("EXP"))
                {
                    oCImport = new CImportXML(accountTable);
                }
                else if (importPathUppercase.EndsWith(".PAR", StringComparison.OrdinalIgnoreCase))
                {
                    // A .PAR file is not imported. It is turned into a new-configuration dialog
                    // carried in InvokeDialog, and a null parse result is reported as Failed.
                    var accountOpenConfiguration = dialog.ParseWinParaConfiguration(importPath);

                    if (accountOpenConfiguration == null)
                    {
                        return InvokeImportResponse.Failed;
                    }

                    var response = new InvokeImportResponse
                    {
                        MessageType = ImportMessageType.Success,
                        InvokeDialog = dialog.NewConfiguration(accountOpenConfiguration)
                    };

                    return response;
                }
                else
                {
                    oCImport = new CImportDSF();
                }
                
                // The logged user comes from the operator set by DefineLoggedOperator("ADMIN")
                // above.
                oCImport.LoggedUser = dialog.GetLoggedOperator.UserName;
                
                oCImport.Restore = isRestoreMode;
                oCImport.SkipAll = false;

                ImportConfigurationResponse importResponse = oCImport.ImportData(importPath);
                // Asset restoration runs after ImportData because it reads accountTable, which
                // only the XML importer fills. After a DSF import the table is empty.
                dialog.RestoreAssetsOfImportedAccounts(importPath, accountTable);
                
                // The renamed-account map is static, so it is cleared here to keep one import's
                // renames from carrying into the next.
                if (CImportXML.m_oRenamedAccount != null)
                {
                    CImportXML.m_oRenamedAccount.Clear();
                }

                var resultMsg = string.Empty;
                var skippedAccountsMessage = string.Empty;
                var restrictedAccountsMessage = string.Empty;

                // Each message is built only when its count is positive; otherwise it stays empty.
                if (oCImport.ImportedAccountsCount > 0)
                {
                    resultMsg = string.Format(Message.XConfigurationsImported, oCImport.ImportedAccountsCount.ToString());
                }
                
                if (oCImport.SkippedAccountsCount > 0)
                {
                    skippedAccountsMessage = string.Format(Message.XConfigurationsSkippedDuringImport, oCImport.SkippedAccountsCount.ToString());
                }

                if (oCImport.RestrictedAccountsCount > 0)
                {
                    restrictedAccountsMessage = string.Format(Message.XConfigurationsNotImportedDueToLicenseRestrictions, 
                        oCImport.RestrictedAccountsCount.ToString());
                }

                // YES joins a header and the three messages with newlines, keeping any empty ones.
                // For example, 3 imported with nothing skipped or restricted gives the header, the
                // "3" line and two trailing blank lines. ERROR returns the exception message, with
                // the imported line added when there is one. Any other result is reported as
                // canceled by the user.
                return importResponse.ConfigurationResult switch
                {
                    ImportConfigurationResponse.ImportConfigurationResult.YES =>
                        InvokeImportResponse.CreateSuccess(isRestoreMode
                            ? Message.RestoreComplete + System.Environment.NewLine + resultMsg + System.Environment.NewLine +
                              skippedAccountsMessage + System.Environment.NewLine + restrictedAccountsMessage
                            : Message.ImportComplete + System.Environment.NewLine + resultMsg + System.Environment.NewLine +
                              skippedAccountsMessage + System.Environment.NewLine + restrictedAccountsMessage),
                    ImportConfigurationResponse.ImportConfigurationResult.ERROR =>
                        InvokeImportResponse.CreateFailed(!string.IsNullOrEmpty(resultMsg)
                            ? importResponse.ImportException.Message + System.Environment.NewLine + resultMsg
                            : importResponse.ImportException.Message ?? ""),
                    _ => InvokeImportResponse.CreateCanceled(!string.IsNullOrEmpty(resultMsg)
                        ? Message.ImportCanceledByUser + System.Environment.NewLine + resultMsg
                        : Message.ImportCanceledByUser ?? "")
                };
            }
        }

        /// <summary>
        /// Restore-only version of InvokeImport. The extension checks include the dot and ignore
        /// case, and the summary is joined with blank parts dropped. For example, 2 imported and 1
        /// skipped gives RestoreComplete, the imported line and the skipped line, with no empty
        /// lines between them.
        /// </summary>
        public InvokeImportResponse InvokeRestore()
        {
            using (var dialog = new CCruxDialog())
            {
                dialog.DefineLoggedOperator("ADMIN");
                var importPath = dialog.GetFileToImport(true);

                if (string.IsNullOrEmpty(importPath))
                {
                    return InvokeImportResponse.Failed;
                }
                
                CImport import;
                Hashtable accountTable = new Hashtable();

                if (importPath!.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ||
                    importPath.EndsWith(".exp", StringComparison.OrdinalIgnoreCase))
                {
                    import = new CImportXML(accountTable);
                }
                else if (importPath.EndsWith(".par", StringComparison.OrdinalIgnoreCase))
                {
                    var accountOpenConfiguration = dialog.ParseWinParaConfiguration(importPath);

                    if (accountOpenConfiguration == null)
                    {
                        return InvokeImportResponse.Failed;
                    }

                    var response = new InvokeImportResponse
                    {
                        MessageType = ImportMessageType.Success,
                        InvokeDialog = dialog.NewConfiguration(accountOpenConfiguration)
                    };

                    return response;
                }
                else
                {
                    import = new CImportDSF();
                }
                
                import.LoggedUser = dialog.GetLoggedOperator.UserName;
                
                import.Restore = true;
                import.SkipAll = false;

                ImportConfigurationResponse importResponse = import.ImportData(importPath);
                // Runs after the import for the same reason as in InvokeImport: accountTable is
                // filled only by the XML importer.
                dialog.RestoreAssetsOfImportedAccounts(importPath, accountTable);
                // Clears the static rename map so the next import does not see this one's renames.
                CImportXML.m_oRenamedAccount?.Clear();

                string resultMsg = string.Empty;
                
                if (import.ImportedAccountsCount > 0)
                {
                    resultMsg = string.Format(Message.XConfigurationsImported, import.ImportedAccountsCount);
                }
                
                // Failed is reported for ERROR and Canceled only for NO; any other result yields a
                // success message.
                if (importResponse.ConfigurationResult == ImportConfigurationResponse.ImportConfigurationResult.ERROR)
                {
                    return InvokeImportResponse.CreateFailed(string.Join(
                        System.Environment.NewLine,
                        new[] { importResponse.ImportException?.Message, resultMsg }
                            .Where(text => !string.IsNullOrWhiteSpace(text))));
                }

                if (importResponse.ConfigurationResult == ImportConfigurationResponse.ImportConfigurationResult.NO)
                {
                    return InvokeImportResponse.CreateCanceled(string.Join(
                        System.Environment.NewLine,
                        new[] { Message.ImportCanceledByUser, resultMsg }
                            .Where(text => !string.IsNullOrWhiteSpace(text))));
                }

                // Skipped and restricted counts are formatted only on the success path; failed and
                // canceled results do not report them.
                string skippedAccountsMessage = String.Empty;
                string restrictedAccountsMessage = String.Empty;

                if (import.SkippedAccountsCount > 0)
                {
                    skippedAccountsMessage = string.Format(Message.XConfigurationsSkippedDuringImport, import.SkippedAccountsCount);
                }

                if (import.RestrictedAccountsCount > 0)
                {
                    restrictedAccountsMessage = string.Format(Message.XConfigurationsNotImportedDueToLicenseRestrictions, import.RestrictedAccountsCount);
                }

                return InvokeImportResponse.CreateSuccess(string.Join(
                    System.Environment.NewLine,
                    new[] { Message.RestoreComplete, resultMsg, skippedAccountsMessage, restrictedAccountsMessage }
                        .Where(text => !string.IsNullOrWhiteSpace(text))));
            }
        }

        /// <summary>
        /// Writes the culture's LCID as a decimal string (1031 for de-DE) to the INI file. It then
        /// sets the application culture and refreshes resources, in that order. The ADMIN operator
        /// record is not changed; SaveLanguage does that.
        /// </summary>
        public void ChangeLanguage(CultureInfo language)
        {
            if (language == null)
            {
                throw new ArgumentNullException(nameof(language));
            }

            _ini.IniWriteValue("Installation", "LangId", language.LCID.ToString());
            AppCulture.CurrentCulture = language;
            CResourceManger.LanguageSupport();
        }

        /// <summary>
        /// Reads the language stored on the ADMIN operator rather than the INI value. It converts
        /// that language to a Languages value whose number is used as an LCID.
        /// CultureInfo.GetCultureInfo throws if that number is not a known culture.
        /// </summary>
        public CultureInfo GetCurrentLanguage()
        {
            var currentSQLOperator = (COperatorData) CDatabaseManager.GetInstance().GetRecord(DataType.Operator, "ADMIN");
            var operatorLanguage = (OperatorLanguage) currentSQLOperator.Language;
            var ramvLanguage = operatorLanguage.ToLanguages();
            
            return CultureInfo.GetCultureInfo((int)ramvLanguage);
        }

        /// <summary>
        /// A lazy iterator: the enum is read only when the caller enumerates the result. Every
        /// Languages value except English_UnitedStates, Swedish and Danish is yielded, and each
        /// value's number is used as its LCID. A field with more than one Description or Sortable
        /// attribute makes SingleOrDefault throw. A missing Sortable attribute gives order 0.
        /// </summary>
        public IEnumerable<Language> GetLanguages()
        {
            var languages = Enum.GetValues(typeof(Languages))
                .Cast<Languages>()
                .ToArray();

            for (var i = 0; i < languages.Count(); i++)
            {
                var language = languages[i];

                switch (language)
                {
                    case Languages.English_UnitedStates:
                    case Languages.Swedish:
                    case Languages.Danish:
                        continue;
                    default:
                    {
                        var type = language.GetType();
                        var name = Enum.GetName(type, language);
                        var field = type.GetField(name);
                        var descriptionAttribute = field.GetCustomAttributes(false).OfType<DescriptionAttribute>()
                            .SingleOrDefault();
                        
                        var sortableAttribute = field.GetCustomAttributes(false).OfType<SortableAttribute>()
                            .SingleOrDefault();

                        var fieldName = _translation.GetString(descriptionAttribute?.Description ?? string.Empty);
                        // Replaces the WinForms access-key marker '&' with the '_' that WPF uses,
                        // so the translated name shows correctly in WPF controls.
                        fieldName = fieldName.Replace('&', '_');

                        var culture = CultureInfo.GetCultureInfo((int)language);
                        
                        yield return new Language
                        {
                           Id = (int)language,
                           Name = fieldName,
                           EnglishName = culture.EnglishName,
                           CodeName = culture.TwoLetterISOLanguageName,
                           Order = sortableAttribute?.Order ?? 0
                        };
                        
                        // This break leaves only the switch; the for loop goes on to the next
                        // language.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A null culture gives a null string, so TryParse fails and ArgumentException is thrown.
        /// Otherwise the parsed value is converted to an operator language and stored on the ADMIN
        /// record, which GetCurrentLanguage reads later.
        /// </summary>
        public void SaveLanguage(CultureInfo culture)
        {
            if (!Enum.TryParse(culture?.LCID.ToString(), out Languages lcid))
            {
                throw new ArgumentException(nameof(culture));
            }

            var databaseManager = CDatabaseManager.GetInstance();
            var currentSQLOperator = (COperatorData) databaseManager.GetRecord(DataType.Operator, "ADMIN");
            databaseManager.UpdateLanguage(currentSQLOperator, lcid.ToOperatorLanguage());
        }
    }

    /// <summary>
    /// Lets a WPF window act as owner for WinForms dialogs by exposing its native window handle.
    /// </summary>
    public class WpfWindowWrapper : System.Windows.Forms.IWin32Window
    {
        public WpfWindowWrapper(Window parentWindow)
        {
            // The handle is read once, here. If the window's native handle has not been created
            // yet, WindowInteropHelper returns IntPtr.Zero.
            Handle = new WindowInteropHelper(parentWindow).Handle;
        }

        public IntPtr Handle { get; }
    }
}
