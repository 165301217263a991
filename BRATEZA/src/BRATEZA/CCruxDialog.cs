/*
 * Part of a Windows Forms dialog that gathers the files tied to one account and chooses the folder
 * used for exporting or backing up configurations. GetConfiguredAssets reads the account's XML
 * file under m_oDatabasePath, then collects sibling metadata files and the file names stored in
 * logo and certificate elements. GetRootDirectoryForExportImport picks a named subfolder of the
 * ELCOMCafePath folder, creating it on request and falling back to the base folder otherwise.
 * Dispose releases the component container before the base form.
 */
using RAMV.GlobalSettings;
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Collections.Generic;

namespace BRATEZA
{
    public partial class CCruxDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Entries come in mixed form: metadata matches are full paths from
        /// Directory.EnumerateFiles, while XML entries are the raw element text, so callers must
        /// not assume every entry is a path. For account "A" the method reads
        /// m_oDatabasePath/A/A.xml.
        /// </summary>
        private string[] GetConfiguredAssets(string accountName)
        {
            string accountFolder = Path.Combine(m_oDatabasePath, accountName);

            string metadataFileName = accountName + ".xml";
            string accountFilePath = Path.Combine(accountFolder, metadataFileName);
            // Without the account XML the method returns an empty array and does not look for
            // metadata files either.
            if (!File.Exists(accountFilePath))
            {
                return Array.Empty<string>();
            }

            // Metadata files are added first, then XML values in document order. The pattern
            // "A.xml.meta*" matches names such as "A.xml.meta" or "A.xml.metadata", in the account
            // folder only.
            LinkedList<string> listFileNames = new LinkedList<string>();

            //---------------------------------------------------
            // add all files which looks like .xml.metadata
            // but we dont know the name exactly, but can 
            // extend the pattern
            //---------------------------------------------------
            foreach(string uaMetaFilePath in Directory.EnumerateFiles(accountFolder, metadataFileName + ".meta" + "*", SearchOption.TopDirectoryOnly))
            {
                listFileNames.AddLast(uaMetaFilePath);
            }

            //---------------------------------------------------
            // search for all images and certificates 
            // in ramv-xml-file
            //---------------------------------------------------
            XmlDocument accountDocument = new XmlDocument();
            // A malformed file makes Load throw; nothing here catches it, so the exception reaches
            // the caller.
            accountDocument.Load(accountFilePath);

            PanelConfig.Common.Domain.Data.DevicePropertyName[] propertyNames =
                new PanelConfig.Common.Domain.Data.DevicePropertyName[] {
                    PanelConfig.Common.Domain.Data.DevicePropertyName.OemLogoFilename,
                    PanelConfig.Common.Domain.Data.DevicePropertyName.CertificateFileName };

            foreach (PanelConfig.Common.Domain.Data.DevicePropertyName propertyName in propertyNames)
            {
                // Element names come from the enum's ToString and are matched exactly anywhere in
                // the document, so renaming an enum member changes which elements are found;
                // repeated values are kept as duplicates.
                XmlNodeList listMagicPanels = accountDocument.GetElementsByTagName(propertyName.ToString());
                if (listMagicPanels.Count > 0)
                {
                    foreach (Object propertyDescription in listMagicPanels)
                    {
                        XmlNode nameProperty = propertyDescription as XmlNode;
                        // Empty or whitespace-only values are skipped; other text is added
                        // untrimmed.
                        if (nameProperty != null && !string.IsNullOrWhiteSpace(nameProperty.InnerText))
                        {
                            listFileNames.AddLast(nameProperty.InnerText);
                        }
                    }
                }
            }

            return listFileNames.ToArray();
        }

        /// <summary>
        /// True selects the "DatabaseBackup" subfolder and false selects "ExportedConfigurations".
        /// For example, with false, a missing folder and bCreateDirectory true, the folder is
        /// created and base\ExportedConfigurations is returned. The base folder is returned if
        /// creation fails or is not requested, so the caller cannot tell which case occurred.
        /// </summary>
        private string GetRootDirectoryForExportImport(bool bBackUpRestore, bool bCreateDirectory)
        {
            string strElcomCafePath = CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath);
            if (bBackUpRestore)
            {
                if ((Directory.Exists(Path.Combine(CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath),
                    "DatabaseBackup"))))
                {
                    strElcomCafePath = Path.Combine(CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath),
                                "DatabaseBackup");
                }
                else if (bCreateDirectory)
                {
                    // Any exception from creating the folder is swallowed, and the base folder is
                    // used instead.
                    try
                    {
                        Directory.CreateDirectory(Path.Combine(CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath),
                            "DatabaseBackup"));
                        strElcomCafePath = Path.Combine(CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath),
                            "DatabaseBackup");
                    }
                    catch (Exception)
                    {
                        strElcomCafePath = CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath);
                    }
                }
                else
                {
                    strElcomCafePath = CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath);
                }
            }
            else
            {
                if ((Directory.Exists(Path.Combine(CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath),
                             "ExportedConfigurations"))))
                {
                    strElcomCafePath = Path.Combine(CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath),
                                "ExportedConfigurations");
                }
                else if (bCreateDirectory)
                {
                    try
                    {
                        Directory.CreateDirectory(Path.Combine(CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath),
                                 "ExportedConfigurations"));
                        strElcomCafePath = Path.Combine(CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath),
                                "ExportedConfigurations");
                    }
                    catch (Exception)
                    {
                        strElcomCafePath = CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath);
                    }
                }
                else
                {
                    strElcomCafePath = CGlobalSettings.GetFolderValue(FolderType.ELCOMCafePath);
                }
            }

            return strElcomCafePath;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is null when the form has no designer components, so it is disposed
            // only when present and only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
