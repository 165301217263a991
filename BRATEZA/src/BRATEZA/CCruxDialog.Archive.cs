using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using BRATEZA.Archive;
using BRATEZA.DataBaseManager;
using BRATEZA.DataStorage;
using BRATEZA.UTIL;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.IO.WinPara;
using Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Domain;
using RAMV.GlobalSettings;

namespace BRATEZA
{
    /// <summary>
    /// Export, backup, import and restore of configurations from the main window.
    /// </summary>
    public partial class CCruxDialog
    {
        /// <summary>
        /// Asks for the file and exports all configurations (bAll), the given selection or the
        /// selected row of the panel/template list; bBackUp makes it a backup of the database.
        /// </summary>
        public void Export(bool bAll, bool bBackUp, CExportSelection oSelection = null)
        {
            using (SaveFileDialog oSaveDialog = new SaveFileDialog())
            {
                oSaveDialog.InitialDirectory = GetRootDirectoryForExportImport(bBackUp, true);
                oSaveDialog.Filter = "Export files (*.exp)|*.exp|XML files (*.xml)|*.xml";
                oSaveDialog.FileName = bBackUp ? "Backup.exp" : "Export.exp";
                if (oSaveDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                ExportToFile(oSaveDialog.FileName, bAll, bBackUp, oSelection);
            }
        }

        /// <summary>
        /// Writes the export to sFileName and notes it in the activity log.
        /// </summary>
        private void ExportToFile(string sFileName, bool bAll, bool bBackUp, CExportSelection oSelection)
        {
            try
            {
                SetBusyStatus();
                if (oSelection == null && !bAll)
                {
                    oSelection = new CExportSelection();
                    string sKey = GetSelectedKey();
                    if (sKey != null && oCurrentList is CAccountList)
                    {
                        oSelection.AddExportCandidate(new Guid(sKey), ((CAccountData)oCurrentList.Select(sKey)).Name);
                    }
                }
                CExportXML oExport = new CExportXML(bAll ? null : oSelection, bBackUp);
                oExport.LoggedUser = sm_oLoggedOperator != null ? sm_oLoggedOperator.UserName : "";
                oExport.ExportData(sFileName);
            }
            catch (Exception oException)
            {
                CErrorLog.GetInstance().ShowMessage(oException);
            }
            finally
            {
                SetNormalStatus();
            }
        }

        /// <summary>
        /// Asks for the file to import (or restore); null when the user cancels.
        /// </summary>
        public string GetFileToImport(bool bRestore)
        {
            using (OpenFileDialog oOpenDialog = new OpenFileDialog())
            {
                oOpenDialog.InitialDirectory = GetRootDirectoryForExportImport(bRestore, false);
                oOpenDialog.Filter = bRestore
                    ? "Export files (*.exp)|*.exp"
                    : "Export files (*.exp;*.xml)|*.exp;*.xml|DSF files (*.dsf)|*.dsf|WinPara files (*.par)|*.par";
                return oOpenDialog.ShowDialog() == DialogResult.OK ? oOpenDialog.FileName : null;
            }
        }

        private void ImportRestore(bool bRestore)
        {
            string sFileName = GetFileToImport(bRestore);
            if (!string.IsNullOrEmpty(sFileName))
            {
                ImportFile(sFileName, bRestore);
            }
        }

        /// <summary>
        /// Imports (or restores) the configurations of the file and shows the list again.
        /// </summary>
        private void ImportFile(string sFileName, bool bRestore)
        {
            try
            {
                SetBusyStatus();
                string sUpper = sFileName.ToUpperInvariant();
                if (sUpper.EndsWith(".PAR"))
                {
                    WinParaDocument oDocument = ParseWinParaConfiguration(sFileName);
                    if (oDocument != null)
                    {
                        NewConfiguration(oDocument);
                    }
                    return;
                }
                Hashtable oAccountOrg = new Hashtable();
                CImport oImporter = sUpper.EndsWith("XML") || sUpper.EndsWith("EXP") ? (CImport)new CImportXML(oAccountOrg) : new CImportDSF();
                oImporter.LoggedUser = sm_oLoggedOperator != null ? sm_oLoggedOperator.UserName : "";
                oImporter.Restore = bRestore;
                oImporter.SkipAll = false;
                oImporter.ImportData(sFileName);
                RestoreAssetsOfImportedAccounts(sFileName, oAccountOrg);
            }
            catch (Exception oException)
            {
                CErrorLog.GetInstance().ShowMessage(oException);
            }
            finally
            {
                SetNormalStatus();
                RefreshList(m_eLists);
            }
        }

        /// <summary>
        /// Reads a WinPara (.par) configuration; null when it cannot be read.
        /// </summary>
        public WinParaDocument ParseWinParaConfiguration(string sFileName)
        {
            try
            {
                using (FileStream oStream = File.OpenRead(sFileName))
                {
                    return ServiceLocator.GetService<IWinParaParser>().Parse(oStream);
                }
            }
            catch (Exception oException)
            {
                CErrorLog.GetInstance().ShowMessage(oException);
                return null;
            }
        }

        /// <summary>
        /// Creates a new panel configuration for an imported WinPara document through the panel
        /// dialog.
        /// </summary>
        public void NewConfiguration(WinParaDocument oDocument)
        {
            m_eLists = Lists.PanelAccountList;
            oCurrentList = CPanelList.GetInstance(new Hashtable());
            oCurrentList.OperatorData = sm_oLoggedOperator;
            NewRecord(new CPanelDataView());
        }

        /// <summary>
        /// Copies the asset files (metadata, logos, certificates) that sit beside the imported
        /// file in a folder per account into the database folder of each imported account;
        /// oAccountOrg maps new account names to the names in the file.
        /// </summary>
        public void RestoreAssetsOfImportedAccounts(string sFileName, Hashtable oAccountOrg)
        {
            string sSourceRoot = Path.GetDirectoryName(sFileName);
            foreach (DictionaryEntry oEntry in oAccountOrg)
            {
                string sNewName = oEntry.Key.ToString();
                string sSourceFolder = Path.Combine(sSourceRoot, oEntry.Value.ToString());
                if (!Directory.Exists(sSourceFolder))
                {
                    continue;
                }
                string sTargetFolder = Path.Combine(m_oDatabasePath, sNewName);
                Directory.CreateDirectory(sTargetFolder);
                foreach (string sAsset in Directory.GetFiles(sSourceFolder))
                {
                    File.Copy(sAsset, Path.Combine(sTargetFolder, Path.GetFileName(sAsset)), true);
                }
            }
        }
    }
}
