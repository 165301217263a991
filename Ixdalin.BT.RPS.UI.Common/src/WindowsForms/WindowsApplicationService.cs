/*
 * Connects the application's UI layer to the dialog and data-store classes for panel
 * configurations. It opens, creates, views, upgrades and converts account records, runs import and
 * export, and reads or saves the UI language. Most operations load an account record by id, or the
 * "ADMIN" operator record, from the database manager singleton. They then show a modal dialog and
 * write changes back through the panel list. Upgrade and convert share one flow: the upgrade
 * dialog decides whether the existing account is overwritten or a new account is made from a copy
 * of its XML file. Language lives in two places: an installation ini value (written by
 * ChangeLanguage, read by OpenConfiguration) and the ADMIN operator record (read by
 * GetCurrentLanguage, written by SaveLanguage).
 */
namespace Ixdalin.BT.RPS.UI.Common.WindowsForms
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Windows;
    using System.Xml;
    using System.Xml.XPath;
    using Ixdalin.BT.RPS.Domain;
    using Ixdalin.BT.RPS.Service.ConfigurationPacker;
    using Ixdalin.ST.RPS.CrossCutting;
    using Ixdalin.ST.RPS.CrossCutting.DI;
    using Ixdalin.ST.RPS.CrossCutting.l10n;
    using Ixdalin.ST.RPS.CrossCutting.Log;
    using global::Localization;
    using Microsoft.Win32;
    using BRATEZA;
    using BRATEZA.Archive;
    using BRATEZA.DataBaseManager;
    using BRATEZA.DataStorage;
    using RAMV.GlobalSettings;
    using BRATEZA.PanelConfig.Common;
    using BRATEZA.PanelConfig.Common.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Data;
    using Ixdalin.BT.RPS.Domain.Extension;
    using BRATEZA.PanelConfig.Common.l10n;
    using BRATEZA.PanelConfig.PanelView;
    using BRATEZA.PanelConfig.VersionConvert;

    /// <summary>
    /// Holds no per-call state beyond the injected services and the ini accessor. Each public
    /// method works on records it loads fresh from the database manager singleton.
    /// </summary>
    public class WindowsApplicationService : IWindowsApplicationService
    {
        private readonly IFamilyAccountRelationApi _familyAccountRelationApi;

        private readonly ILogger _logger;

        private readonly ITranslation _translation;

        private readonly IConfigurationPacker _configurationPacker;

        /// <summary>
        /// Created once per service instance. Its "Installation"/"LangId" value is written by
        /// ChangeLanguage and read when OpenConfiguration builds the panel view.
        /// </summary>
        private readonly CIni _ini;

        public WindowsApplicationService(IFamilyAccountRelationApi familyAccountRelationApi, ILogger logger, ITranslation translation, IConfigurationPacker configurationPacker)
        {
            this._familyAccountRelationApi = familyAccountRelationApi;
            this._logger = logger;
            this._translation = translation;
            this._configurationPacker = configurationPacker;
            this._ini = new CIni("fsp5000rps.sys");
        }

        /// <summary>
        /// Application.Current is null when no WPF application object exists in the process, which
        /// is why the caller uses a null-conditional access.
        /// </summary>
        private System.Windows.Application GetCurrentApplication()
        {
            return System.Windows.Application.Current;
        }

        /// <summary>
        /// Loads the account record by id and hands it to the panel view in a SortedList of
        /// modifiers, together with a callback handler and an About menu item. It then runs the
        /// view as a Windows Forms message loop, so the call blocks until that form closes.
        /// </summary>
        public void OpenConfiguration(Guid configurationId)
        {
            var oDataBaseManagerInstance = CDatabaseManager.GetInstance();
            // The capacity of 1 is only an initial size; three entries are added below and the
            // list grows to hold them.
            var arguments = new SortedList(1);
            var callBackData = new CCallBackHandler(null);
            var accountData = (CAccountData)oDataBaseManagerInstance.GetRecord(DataType.Account, configurationId);
            arguments.Add(InterfaceModifiers.AccountInformation, accountData);
            arguments.Add(InterfaceModifiers.CallbackRamVMain, callBackData);
            // The About item gets a translated caption and the dialog's about handler, and is
            // passed to the panel view under the AboutBox key.
            var aboutBox = new System.Windows.Forms.MenuItem() { Index = 1, Text = _translation.GetString("R5M_MENU_HELP_3") };
            aboutBox.Click += CCruxDialog.oMIAboutRemoteProgrammer_Click;
            arguments.Add(InterfaceModifiers.AboutBox, aboutBox);

            // The language id is passed as the raw string read from the ini file. The view is
            // disposed when the message loop ends or when either initialization step fails.
            using (var panelView = new CMagicPanelFrmPanelView(_ini.IniReadValue("Installation", "LangId"), accountData.PanelType, null))
            {
                // The wait cursor is shown while the two initialization steps run.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // Init must succeed before InitOver is attempted; a false from either step returns
                // without running the view.
                if (!panelView.bModify(InterfaceModifiers.Init, arguments))
                {
                    return;
                }

                if (!panelView.bModify(InterfaceModifiers.InitOver, null))
                {
                    return;
                }

                // Shows the panel view and pumps its messages until it closes. Only then does the
                // using block dispose the view.
                System.Windows.Forms.Application.Run(panelView);
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return;
        }

        /// <summary>
        /// Returns false when there is no WPF application or it has no main window. Otherwise it
        /// sets the main window to Visible or Hidden (never Collapsed) and returns true.
        /// </summary>
        public bool SetApplicationVisibilityResult(bool shouldBeShown)
        {
            var currentApplication = GetCurrentApplication()?.MainWindow;
            if (currentApplication != null)
            {
                currentApplication.Visibility = shouldBeShown ? Visibility.Visible : Visibility.Hidden;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the modal panel data dialog with a fresh account record and editing enabled, then
        /// reads back what the user entered. A null record or an empty name counts as cancelled and
        /// returns IsConfigurationCreated false. Otherwise a new operator record is assigned to the
        /// panel list, and New stores the account and returns its guid for the result.
        /// </summary>
        public ConfigurationCreationResult CreateNewConfiguration()
        {
            var result = new ConfigurationCreationResult();

            using (var oPanelDataView = new CPanelDataView() { EnableAutoOpen = true })
            {
                oPanelDataView.OperatorData = null;
                oPanelDataView.Data = CAccountData.Create();
                oPanelDataView.AllowDataEdit = true;
                oPanelDataView.DisplayDialog();

                var _list = CPanelList.GetInstance(new Hashtable());
                var accountData = (CAccountData)oPanelDataView.Data;
                // The name check relies on the dialog writing the user's input into the same Data
                // object it was given; a dialog closed without a name creates nothing.
                if (accountData == null || accountData.Name.Equals(string.Empty))
                {
                    result.IsConfigurationCreated = false;
                    return result;
                }

                _list.OperatorData = COperatorData.Create();
                result.ConfigurationGuid = _list.New(oPanelDataView.Data);
                result.IsConfigurationCreated = true;
                result.DataView = oPanelDataView;
            }

            return result;
        }

        /// <summary>
        /// The constraints require a BaseDialog that also implements IBootable and
        /// ITranslatableDialog. The dialog is shown modally and its result is ignored.
        /// </summary>
        public void DisplayWinFormDialog<T>(T dialog)
            where T : BaseDialog, IBootable, ITranslatableDialog
        {
            dialog.ShowDialog();
        }

        /// <summary>
        /// The location string is passed unchanged to Process.Start, and the returned Process
        /// object is discarded.
        /// </summary>
        public void StartProcess(string location)
        {
            Process.Start(location);
        }
        
        /// <summary>
        /// Shows the account in the panel data dialog under the ADMIN operator, with AllowDataEdit
        /// false but EditAllowed true. After the dialog closes, the record is written back through
        /// the panel list only when it is marked Dirty. A FormatException is logged and rethrown;
        /// other exceptions propagate without logging.
        /// </summary>
        public void ViewConfiguration(Guid configurationId)
        {
            try
            {
                CDatabaseManager oDataBaseManagerInstance = CDatabaseManager.GetInstance();
                CAccountData accountData = (CAccountData)oDataBaseManagerInstance.GetRecord(DataType.Account, configurationId);
                COperatorData operatorData = (COperatorData)oDataBaseManagerInstance.GetRecord(DataType.Operator, "ADMIN");

                using (CPanelDataView oPanelDataView = new CPanelDataView())
                {
                    oPanelDataView.OperatorData = operatorData;
                    oPanelDataView.Data = accountData;
                    oPanelDataView.AllowDataEdit = false;
                    oPanelDataView.EditAllowed = true;
                    oPanelDataView.DisplayDialog();
                }

                // The account record outlives the disposed view, so its Dirty flag still reflects
                // any changes made in the dialog.
                if (!accountData.Dirty)
                {
                    return;
                }

                var oPanelList = CPanelList.GetInstance(new Hashtable());
                oPanelList.OperatorData = operatorData;
                oPanelList.Update(accountData);
            }
            catch (FormatException fe)
            {
                _logger.Error(fe.Message);
                throw;
            }
        }
        
        /// <summary>
        /// Moves an account to panel type panelTypeId in stages. It validates the source XML, then,
        /// for qualifying versions, scans it for elements the target cannot carry. Next it asks the
        /// user in the upgrade dialog, then overwrites the account or creates a new one, and
        /// finally saves change history. Every early exit returns a result with
        /// SuccessfullyConverted left unset; error texts go into MessageContainer.
        /// </summary>
        public ConfigurationConvertResult UpgradeConfigurationTo(Guid configurationId, int panelTypeId)
        {
            var result = new ConfigurationConvertResult();
            var oDataBaseManagerInstance = CDatabaseManager.GetInstance();
            var accountData = (CAccountData)oDataBaseManagerInstance.GetRecord(DataType.Account, configurationId);
            // The account name without extension names both the folder and the file. For a name
            // "Site1" the path is the database folder followed by Site1\Site1.xml.
            var sourceFileNameAndPath = GetConfigurationFilePath(Path.GetFileNameWithoutExtension(accountData.Name));

            // A missing, unreadable or malformed file stops the upgrade with the translated error
            // before any dialog is shown.
            if (!IsValidXmlFile(sourceFileNameAndPath))
            {
                result.MessageContainer.AppendLine(this._translation.GetString("R5M_UPGRADE_ERROR"));
                return result;
            }

            // version describes the account's current panel type; familyInformation describes the
            // target type, and drives the rest of the method.
            var version = this._familyAccountRelationApi.FindRelation(accountData.PanelType);
            var familyInformation = this._familyAccountRelationApi.FindRelation(panelTypeId);

            // The compatibility scan runs only when the source is at least Version2Iteration7 and
            // the target at least Version2Iteration5. It also needs both reference files in the
            // tools folder; otherwise the scan is skipped and the dialog appears directly.
            if (version.AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version2Iteration7)
                && familyInformation.AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version2Iteration5))
            {                
                string lsnSchema = CGlobalSettings.GetFolderValue(FolderType.eFD_ToolsFolder) + "\\Tools\\LSN_Elements_3_2.xml";
                string convSchema = CGlobalSettings.GetFolderValue(FolderType.eFD_ToolsFolder) + "\\Tools\\CONV_Elements.xml";
                if (File.Exists(lsnSchema) && File.Exists(convSchema))
                {
                    // The resolver is set to null on every reader, so the three documents load
                    // without resolving external DTDs or entities.
                    XPathDocument xpath = null;
                    using (XmlTextReader reader = new XmlTextReader(sourceFileNameAndPath) { XmlResolver = null })
                        xpath = new XPathDocument(reader);
                    XPathNavigator lsnNavigator = null;
                    using (XmlTextReader reader = new XmlTextReader(lsnSchema) { XmlResolver = null })
                    {
                        var doc = new XPathDocument(reader);
                        lsnNavigator = doc.CreateNavigator();
                    }
                    var docNavigator = xpath.CreateNavigator();
                    // Lists the element names of devices whose en5413 attribute is 'false' in the
                    // reference file. Each name is then looked for under LSN1500 and LSN300 buses
                    // whose module has en5413Enabled set to ST_YES.
                    XPathNodeIterator lsnDeviceNames = lsnNavigator.Select("LSNDevices/LSN_DEVICE[@en5413= 'false']/elementName");
                    // sb collects translated messages, one per kind of incompatibility found; it
                    // is not a StringBuilder.
                    List<string> sb = new List<string>();
                    // Each name is checked against LSN1500 first, then LSN300. Both hits break out
                    // of the whole loop, so this loop adds at most one message, whichever matches
                    // first.
                    foreach (var elementName in lsnDeviceNames.OfType<XPathNavigator>().Select(e => e.InnerXml))
                    {
                        XPathNodeIterator lsnNode = docNavigator.Select("CONFIG_NETWORK/NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/LSN1500_MODULE[en5413Enabled='ST_YES']/LSN_BUS/" + elementName);
                        if (lsnNode.Count > 0)
                        {
                            sb.Add(_translation.GetString("LSN_1500"));
                            break;
                        }
                        lsnNode = docNavigator.Select("CONFIG_NETWORK/NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/LSN300_MODULE[en5413Enabled='ST_YES']/LSN_BUS/" + elementName);
                        if (lsnNode.Count > 0)
                        {
                            sb.Add(_translation.GetString("LSN_300"));
                            break;
                        }
                    }                    

                    XPathNavigator convNavigator = null;
                    using (XmlTextReader reader = new XmlTextReader(convSchema) { XmlResolver = null })
                    {
                        var doc = new XPathDocument(reader);
                        convNavigator = doc.CreateNavigator();
                    }
                    // Picks detector classes with CZM 'true' and CZM_5413 'false', and looks for a
                    // conventional zone using that class with en5413Enabled ST_YES. The first hit
                    // adds the CZM message once.
                    foreach (var detectorClass in convNavigator.Select("ConventionalDevices/CONV_DEVICE[@CZM= 'true' and @CZM_5413='false']/detectorClass").OfType<XPathNavigator>().Select(e => e.InnerXml))
                    {
                        XPathNodeIterator lsnNode = docNavigator.Select("CONFIG_NETWORK/NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/CONVENTIONAL_MODULE/GLTZONE[en5413Enabled='ST_YES' and detectorClass='" + detectorClass + "']");
                        if (lsnNode.Count > 0)
                        {
                            sb.Add(_translation.GetString("CZM"));
                            break;
                        }
                    }                    

                    // The same detector-class list is checked against LSN1500 converter zones and
                    // then LSN300 converter zones; each of the two loops adds at most one message.
                    var conventionalDevices = convNavigator.Select("ConventionalDevices/CONV_DEVICE[@LSN_CONV= 'true' and @LSN_CONV_5413='false']/detectorClass");
                    foreach (var detectorClass in conventionalDevices.OfType<XPathNavigator>().Select(e => e.InnerXml))
                    {                        
                        XPathNodeIterator lsnNode = docNavigator.Select("CONFIG_NETWORK/NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/LSN1500_MODULE[en5413Enabled='ST_YES']/LSN_BUS/LSNI_CONV4/GLTZONE_LSNI_CONV4[detectorClass='" + detectorClass + "']");
                        if (lsnNode.Count > 0)
                        {
                            sb.Add(_translation.GetString("CONV_LSN1500"));
                            break;
                        }
                    }

                    foreach (var detectorClass in conventionalDevices.OfType<XPathNavigator>().Select(e => e.InnerXml))
                    {
                        XPathNodeIterator lsnNode = docNavigator.Select("CONFIG_NETWORK/NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/LSN300_MODULE[en5413Enabled='ST_YES']/LSN_BUS/LSNI_CONV4/GLTZONE_LSNI_CONV4[detectorClass='" + detectorClass + "']");
                        if (lsnNode.Count > 0)
                        {
                            sb.Add(_translation.GetString("CONV_LSN300"));
                            break;
                        }
                    }

                    // Any finding aborts before the dialog. A header line is placed first and the
                    // lines are joined with newlines; if only the CZM check matched,
                    // MessageContainer gets the header followed by the CZM text.
                    if (sb.Any())
                    {
                        sb.Insert(0, _translation.GetString("UPGRADE_ERROR"));
                        result.MessageContainer.AppendLine(string.Join(Environment.NewLine, sb));
                        return result;
                    }
                }
            }

            // The variable is declared outside the using so OverwriteAccount, OpenAfterUpgrade and
            // Details can still be read after the block ends.
            CUpgradeAccountDlg upgradeAccountDlg;
            using (upgradeAccountDlg = ServiceLocator.GetService<CUpgradeAccountDlg>())
            {
                upgradeAccountDlg.Version = familyInformation.GetConfigurationLabel();
                upgradeAccountDlg.UpdateTextFromResourceFile();

                // Any answer other than OK returns the empty result; no files or records have been
                // changed yet at this point.
                if (upgradeAccountDlg.ShowDialog(familyInformation.AccountVersion, false, sourceFileNameAndPath, accountData.Type) != System.Windows.Forms.DialogResult.OK)
                {
                    return result;
                }
            }

            try
            {
                var operatorData = (COperatorData)oDataBaseManagerInstance.GetRecord(DataType.Operator, "ADMIN");
                var oPanelList = CPanelList.GetInstance(new Hashtable());
                string destFileNameAndPath = null;
                // Overwrite path. The destination is the account file inside the account's own
                // folder. When the target version equals Version1, the account file in the
                // database folder root is copied there, and the root file and its backup and
                // previous-state copies are deleted.
                if (upgradeAccountDlg.OverwriteAccount)
                {
                    destFileNameAndPath = Path.Combine(CGlobalSettings.GetDataBaseFolder(), accountData.Name, accountData.PifDataFile);
                    if (familyInformation.AccountVersion.Equals(AccountVersion.Version1))
                    {
                        var sDatabaseFolder = CGlobalSettings.GetDataBaseFolder();
                        System.IO.Directory.CreateDirectory(sDatabaseFolder + accountData.Name);
                        var sAccountPathAndFileName = sDatabaseFolder + accountData.PifDataFile;
                        var sBackupPathAndFileName = sDatabaseFolder + accountData.Name + CXMLReadWrite.CurrentBackup_Modifier + ".xml";
                        var sHistoryPathAndFileName = sDatabaseFolder + accountData.Name + CXMLReadWrite.PreviousState_Modifier + ".xml";
                        File.Copy(sAccountPathAndFileName, destFileNameAndPath, true);
                        File.Delete(sAccountPathAndFileName);
                        File.Delete(sBackupPathAndFileName);
                        File.Delete(sHistoryPathAndFileName);
                    }

                    // The database record gets the new panel type only after the files are in
                    // place. Whether to open afterwards comes from the upgrade dialog.
                    accountData.PanelType = (short)panelTypeId;
                    oPanelList.OperatorData = operatorData;
                    oPanelList.Update(accountData);
                    result.OpenConfiguration = upgradeAccountDlg.OpenAfterUpgrade;
                }
                else
                {
                    // New-account path. The record is relabelled for the target family and its
                    // name is cleared, so the user must enter one. Nothing is stored unless the
                    // data dialog marks the record Dirty.
                    accountData.PanelType = (short)familyInformation.PifId;
                    accountData.Type = familyInformation.GetConfigurationLabel();
                    accountData.Name = string.Empty;
                    CPanelDataView oPanelDataView = new CPanelDataView();
                    oPanelDataView.OperatorData = operatorData;
                    oPanelDataView.Data = accountData;
                    oPanelDataView.AllowDataEdit = true;
                    oPanelDataView.EditAllowed = true;
                    oPanelDataView.EnableAutoOpen = true;
                    oPanelDataView.DisplayDialog(false, accountData);

                    if (!accountData.Dirty)
                    {
                        return result;
                    }

                    // New stores the account under the name the user entered. The destination
                    // folder is PifDataFile without its extension, and CopyXmlFile rewrites
                    // references to the source file name inside the copied XML.
                    oPanelList.New(oPanelDataView.Data);
                    destFileNameAndPath = Path.Combine(CGlobalSettings.GetDataBaseFolder(), Path.GetFileNameWithoutExtension(accountData.PifDataFile), accountData.PifDataFile);
                    CopyXmlFile(sourceFileNameAndPath, destFileNameAndPath);
                    result.OpenConfiguration = oPanelDataView.AutoOpen;
                }

                result.SuccessfullyConverted = true;
                // Guid.Parse throws if GUID is not a valid guid. That failure lands in the catch
                // below and is reported as an upgrade error, even though files and records may
                // already have changed.
                result.ConfigurationId = Guid.Parse(accountData.GUID);

                // Both branches set destFileNameAndPath, so the checksum step always has a path.
                // It runs only for targets at or above Version2Iteration13.
                if (familyInformation.AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version2Iteration13))
                {
                    this._configurationPacker.UpdateChecksum(destFileNameAndPath);
                }
            }
            catch (Exception e)
            {
                // Any failure in the write stage is logged and reported with the generic upgrade
                // error. Earlier steps (copied or deleted files, added records) are not undone
                // here.
                this._logger.Error(e, "Error upgrading account");
                result.MessageContainer.AppendLine(this._translation.GetString("R5M_UPGRADE_ERROR"));
                return result;
            }

            try
            {
                // History is saved under the account's current name, which on the new-account path
                // is the name the user typed. A failure here is only logged, so the result still
                // reports success.
                upgradeAccountDlg.Details.Save(Path.Combine(CGlobalSettings.GetDataBaseFolder(), accountData.Name));
            }
            catch (Exception e)
            {
                this._logger.Error(e, "Error to create history changes for upgraded account.");
            }

            return result;
        }

        /// <summary>
        /// Same dialog flow as the upgrade, but with no XML validation or compatibility scan; the
        /// panel type change is done by an XSLT from the tools folder. For a new account, the
        /// source file is duplicated under the new name and the copy converted. For overwrite, the
        /// existing file is converted in place, then the record updated. A failed conversion
        /// returns an empty result.
        /// </summary>
        public ConfigurationConvertResult ConvertConfigurationTo(Guid configurationId, int panelTypeId)
        {
            var oDataBaseManagerInstance = CDatabaseManager.GetInstance();
            var accountData = (CAccountData)oDataBaseManagerInstance.GetRecord(DataType.Account, configurationId);
            // Unlike the new-account path below, this strips an extension from the name before
            // building the path.
            var sourceFileNameAndPath = GetConfigurationFilePath(Path.GetFileNameWithoutExtension(accountData.Name));
            var familyInformation = this._familyAccountRelationApi.FindRelation(panelTypeId);

            CUpgradeAccountDlg upgradeAccountDlg;
            using (upgradeAccountDlg = ServiceLocator.GetService<CUpgradeAccountDlg>())
            {
                upgradeAccountDlg.Version = familyInformation.GetConfigurationLabel();
                upgradeAccountDlg.UpdateTextFromResourceFile();

                if (upgradeAccountDlg.ShowDialog(familyInformation.AccountVersion, false, sourceFileNameAndPath, accountData.Type) != System.Windows.Forms.DialogResult.OK)
                {
                    return new ConfigurationConvertResult();
                }
            }

            var operatorData = (COperatorData)oDataBaseManagerInstance.GetRecord(DataType.Operator, "ADMIN");
            var oPanelList = CPanelList.GetInstance(new Hashtable());
            // Starts from the upgrade dialog's choice; the new-account path replaces it with the
            // data dialog's AutoOpen.
            var openAfterUpgrade = upgradeAccountDlg.OpenAfterUpgrade;
            if (!upgradeAccountDlg.OverwriteAccount)
            {
                accountData.PanelType = (short)familyInformation.PifId;
                accountData.Type = familyInformation.GetConfigurationLabel();
                accountData.Name = string.Empty;
                CPanelDataView oPanelDataView = new CPanelDataView();
                oPanelDataView.OperatorData = operatorData;
                oPanelDataView.Data = accountData;
                oPanelDataView.AllowDataEdit = true;
                oPanelDataView.EditAllowed = true;
                oPanelDataView.EnableAutoOpen = true;
                oPanelDataView.DisplayDialog(false, accountData);

                // Returning here leaves no new record or file, because New and DuplicateFile run
                // only after this check.
                if (!accountData.Dirty)
                {
                    return new ConfigurationConvertResult();
                }

                oPanelList.New(oPanelDataView.Data);
                var fileNameAndPath = GetConfigurationFilePath(accountData.Name);
                CVConvert.DuplicateFile(sourceFileNameAndPath, fileNameAndPath);
                // From here on the conversion works on the duplicate, leaving the original account
                // file untouched.
                sourceFileNameAndPath = fileNameAndPath;
                openAfterUpgrade = oPanelDataView.AutoOpen;
            }

            // GetSchemaPath returns an empty string when the install path is not in the registry,
            // and that value is passed to the conversion as is.
            var schemaPath = GetSchemaPath("convert_to_fpa5000");
            // On the new-account path, the record and duplicate file already exist when this can
            // fail; the empty result does not remove them.
            if (!CVConvert.ConvertPanelType(sourceFileNameAndPath, schemaPath))
            {
                return new ConfigurationConvertResult();
            }

            // In overwrite mode the record is changed only after the file converted successfully,
            // so a failed conversion leaves the stored panel type as it was.
            if (upgradeAccountDlg.OverwriteAccount)
            {
                accountData.PanelType = (short)panelTypeId;
                oPanelList.OperatorData = operatorData;
                oPanelList.Update(accountData);
            }

            try
            {
                upgradeAccountDlg.Details.Save(Path.Combine(CGlobalSettings.GetDataBaseFolder(), accountData.Name));
            }
            catch (Exception e)
            {
                this._logger.Error(e, "Error to create history changes for upgraded account.");
            }

            return new ConfigurationConvertResult()
            {
                ConfigurationId = Guid.Parse(accountData.GUID),
                SuccessfullyConverted = true,
                OpenConfiguration = openAfterUpgrade
            };
        }

        /// <summary>
        /// Loads the whole file into an XmlDocument only to see whether it parses. Any exception,
        /// whether a missing file, denied access or malformed XML, yields false.
        /// </summary>
        private static bool IsValidXmlFile(string fileName)
        {
            try
            {
                var xmlDocument = new XmlDocument();
                xmlDocument.Load(fileName);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Copies a text file line by line, replacing every ordinal occurrence of the source file
        /// name (with extension) by the target file name. Copying ...\A\A.xml to ...\B\B.xml turns
        /// each "A.xml" inside a line into "B.xml". An existing destination is overwritten, and
        /// each line is rewritten with the writer's newline.
        /// </summary>
        private static void CopyXmlFile(string fromFileName, string toFileName)
        {
            string fromProjectName = Path.GetFileName(fromFileName);
            string toProjectName = Path.GetFileName(toFileName);
            int BufferSize = 4096;

            using (var outStream = new FileStream(toFileName, FileMode.Create, FileAccess.Write, FileShare.Read, BufferSize, FileOptions.SequentialScan))
            using (var inStream = new FileStream(fromFileName, FileMode.Open, FileAccess.Read, FileShare.Read, BufferSize, FileOptions.SequentialScan))
            using (var streamWriter = new StreamWriter(outStream))
            using (var streamReader = new StreamReader(inStream))
            {
                while (!streamReader.EndOfStream)
                {
                    var line = streamReader.ReadLine();
                    // A null line makes the lifted comparison false, so it is written unchanged;
                    // with the EndOfStream check, ReadLine does not return null inside the loop.
                    streamWriter.WriteLine(
                        line?.IndexOf(fromProjectName, StringComparison.Ordinal) > -1
                            ? line.Replace(fromProjectName, toProjectName)
                        : line);
                }
            }
        }

        /// <summary>
        /// Reads InstallPath from the setup key under HKEY_LOCAL_MACHINE. For "convert_to_fpa5000"
        /// it returns the install path followed by \Tools\convert_to_fpa5000.xslt; a missing key or
        /// value gives an empty string.
        /// </summary>
        private static string GetSchemaPath(string schemaName)
        {
            var installPath = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ixdalin\FSP_5000_RPS\Setup")?.GetValue("InstallPath")?.ToString();
            if (!string.IsNullOrEmpty(installPath))
            {
                return $@"{installPath}\Tools\{schemaName}.xslt";
            }

            return string.Empty;
        }

        /// <summary>
        /// The database folder is joined without a separator, so it must end with one: folder
        /// "D:\DB\" and name "X" give "D:\DB\X\X.xml".
        /// </summary>
        private static string GetConfigurationFilePath(string configurationName) => $@"{CGlobalSettings.GetDataBaseFolder()}{configurationName}\{configurationName}.xml";
        
        public void OpenOptions()
        {
            using (var options = new CMagicPanelOptions(true))
            {
                // TabPagetoShowByDefault is static, so the consistency-check tab also becomes the
                // default for options dialogs opened later elsewhere.
                CMagicPanelOptions.TabPagetoShowByDefault = CMagicPanelOptions.ConsistencyCheckTabPage;
                options.ShowDialog();
            }
        }

        /// <summary>
        /// With no configurations, it exports with no selection and resetOperatorName true. With a
        /// list, it exports only those configurations and passes false for the reset flag.
        /// </summary>
        public void InvokeExport(bool isBackupMode, IEnumerable<Configuration> configurations = null)
        {
            const bool resetOperatorName = true;
            using (var crux = new CCruxDialog())
            {
                crux.DefineLoggedOperator("ADMIN");
                if (configurations == null)
                {
                    crux.Export(resetOperatorName, isBackupMode, null);
                    return;
                }

                var oSelection = new CExportSelection();
                oSelection.SetSelectedConfigurations(configurations);
                crux.Export(false, isBackupMode, oSelection);
            }
        }

        /// <summary>
        /// Picks an importer from the file's ending: XML or EXP uses the XML importer, .PAR is
        /// parsed and handed to NewConfiguration, and anything else uses the DSF importer. It
        /// returns Failed when no file is chosen. An importer error or a cancel yields a failure
        /// message with the imported count; otherwise success with the imported, skipped and
        /// restricted lines.
        /// </summary>
        public InvokeImportResponse InvokeImport(bool isRestoreMode)
        {
            using (var crux = new CCruxDialog())
            {
                crux.DefineLoggedOperator("ADMIN");
                var cancelled = false;
                var fileName = crux.GetFileToImport(isRestoreMode);
                if (string.IsNullOrEmpty(fileName))
                {
                    return InvokeImportResponse.Failed;
                }

                // Upper-casing with the invariant culture keeps the suffix checks below
                // independent of the current UI culture.
                var fileNameInCaps = fileName.ToUpper(new CultureInfo(""));
                CImport objImporter;
                Hashtable accountOrg = new Hashtable();
                if (fileNameInCaps.EndsWith("XML") || fileNameInCaps.EndsWith("EXP"))
                {
                    objImporter = new CImportXML(accountOrg);
                }
                else if (fileNameInCaps.EndsWith(".PAR", StringComparison.OrdinalIgnoreCase))
                {
                    var wpConfiguration = crux.ParseWinParaConfiguration(fileName);
                    if (wpConfiguration == null)
                    {
                        return InvokeImportResponse.Failed;
                    }

                    // The .PAR branch returns Failed whether or not parsing succeeds; no importer
                    // runs and none of the summary messages are built.
                    crux.NewConfiguration(wpConfiguration);
                    return InvokeImportResponse.Failed;
                }
                else
                {
                    objImporter = new CImportDSF();
                }

                objImporter.LoggedUser = crux.GetLoggedOperator.UserName;

                objImporter.Restore = isRestoreMode;
                objImporter.SkipAll = false;

                var importResponse = objImporter.ImportData(fileName);
                if (importResponse.ConfigurationResult == global::Archive.ImportConfigurationResponse.ImportConfigurationResult.CanceledByUser)
                {
                    cancelled = true;
                }

                // Assets are restored even after an error or cancel. Only the XML importer was
                // given accountOrg; for the DSF importer the table stays as created here.
                crux.RestoreAssetsOfImportedAccounts(fileName, accountOrg);

                if (CImportXML.m_oRenamedAccount != null)
                {
                    // The renamed-account map is static, so it is cleared after each import to
                    // keep entries from carrying over to the next one.
                    CImportXML.m_oRenamedAccount.Clear();
                }

                var importedMsg = string.Empty;
                var skippedMsg = string.Empty;
                var restrictedMsg = string.Empty;
                if (objImporter.ImportedAccountsCount > 0)
                {
                    // Each count line is added only when its count is above zero, so zero counts
                    // leave empty lines in the joined summary.
                    importedMsg = string.Format(Message.XConfigurationsImported, objImporter.ImportedAccountsCount.ToString());
                }

                if (objImporter.SkippedAccountsCount > 0)
                {
                    skippedMsg = string.Format(Message.XConfigurationsSkippedDuringImport, objImporter.SkippedAccountsCount.ToString());
                }

                if (objImporter.RestrictedAccountsCount > 0)
                {
                    restrictedMsg = string.Format(Message.XConfigurationsNotImportedDueToLicenseRestrictions, objImporter.RestrictedAccountsCount.ToString());
                }

                // An importer error is checked before cancellation, so an import that both failed
                // and was cancelled reports the exception message.
                if (importResponse.ConfigurationResult == global::Archive.ImportConfigurationResponse.ImportConfigurationResult.Error)
                {
                    return InvokeImportResponse.CreateFailed(
                        importResponse.ImportException?.Message + Environment.NewLine + importedMsg);
                }

                if (!cancelled)
                {
                    return InvokeImportResponse.CreateSuccess(
                        isRestoreMode
                            ? Message.RestoreComplete + Environment.NewLine + importedMsg + Environment.NewLine + skippedMsg + Environment.NewLine + restrictedMsg
                            : Message.ImportComplete + Environment.NewLine + importedMsg + Environment.NewLine + skippedMsg + Environment.NewLine + restrictedMsg);
                }

                return InvokeImportResponse.CreateFailed(
                    Message.ImportCanceledByUser + Environment.NewLine + importedMsg);
            }
        }

        /// <summary>
        /// Stores the LCID in the ini file (read later by OpenConfiguration), switches the
        /// application culture, and reloads resources. It does not touch the operator record;
        /// SaveLanguage does that.
        /// </summary>
        public void ChangeLanguage(CultureInfo language)
        {
            if (language == null)
            {
                throw new ArgumentNullException(nameof(language));
            }

            this._ini.IniWriteValue("Installation", "LangId", language.LCID.ToString());
            AppCulture.CurrentCulture = language;
            CResourceManger.LanguageSupport();
        }

        public CultureInfo GetCurrentLanguage()
        {
            // The ADMIN operator's stored language is mapped through ToLanguages, and the
            // resulting enum value is used as the LCID for the culture lookup.
            var languageId = ((COperatorData)CDatabaseManager.GetInstance().GetRecord(DataType.Operator, "ADMIN")).Language;
            return CultureInfo.GetCultureInfo((int)((OperatorLanguage)languageId).ToLanguages());
        }

        /// <summary>
        /// An iterator: nothing runs until the sequence is enumerated. English_US, Swedish and
        /// Danish are skipped. Every other enum value becomes a Language with a translated name and
        /// culture names from its value as an LCID; Order comes from SortableAttribute, or 0
        /// without one.
        /// </summary>
        public IEnumerable<Ixdalin.BT.RPS.Domain.Language> GetLanguages()
        {
            var installedLanguages = Enum.GetValues(typeof(Languages)).Cast<Languages>().ToArray();

            for (int i = 0; i < installedLanguages.Count(); i++)
            {
                var language = installedLanguages[i];
                string name;
                switch (language)
                {
                    case Languages.English_US:
                    case Languages.Swedish:
                    case Languages.Danish:
                        continue;
                    default:
                        var type = ((object)language).GetType();
                        name = Enum.GetName(type, language);
                        var field = type.GetField(name);
                        // SingleOrDefault throws if a field carries more than one Description or
                        // Sortable attribute.
                        var description = field.GetCustomAttributes(false).OfType<DescriptionAttribute>().SingleOrDefault();
                        var order = field.GetCustomAttributes(false).OfType<SortableAttribute>().SingleOrDefault();

                        var languageDescription = _translation.GetString(description?.Description ?? string.Empty);
                        // Every ampersand in the translated name is replaced with an underscore
                        // before it is returned.
                        languageDescription = languageDescription.Replace('&', '_');
                        var cultureInfo = CultureInfo.GetCultureInfo((int)language);
                        yield return new Ixdalin.BT.RPS.Domain.Language()
                        {
                            Id = (int)language,
                            Name = languageDescription,
                            EnglishName = cultureInfo.EnglishName,
                            CodeName = cultureInfo.TwoLetterISOLanguageName,
                            Order = order?.Order ?? 0
                        };
                        // This break only leaves the switch; the for loop goes on with the next
                        // enum value.
                        break;
                }
            }
        }

        public void SaveLanguage(CultureInfo culture)
        {

            // A null culture makes the text null, so TryParse fails and an ArgumentException is
            // thrown. Otherwise the numeric LCID text is parsed into the enum value.
            if (!Enum.TryParse(culture?.LCID.ToString(), out Languages languages))
            {
                throw new ArgumentException(nameof(culture));
            }

            var oDataBaseManagerInstance = CDatabaseManager.GetInstance();
            var operatorData = (COperatorData)oDataBaseManagerInstance.GetRecord(DataType.Operator, "ADMIN");
            // The language is stored on the ADMIN operator record after ToOperatorLanguage maps
            // it, which is the value GetCurrentLanguage reads back.
            oDataBaseManagerInstance.UpdateLanguage(operatorData, languages.ToOperatorLanguage());
        }
    }
}
