using System.IO;
using System.Xml;
using System.Xml.Xsl;
using BRATEZA.PanelConfig.Common;
using BRATEZA.UTIL;
using TrafoValidate;

namespace BRATEZA.PanelConfig.VersionConvert
{
    /// <summary>
    /// Converts a configuration file to another panel type with an XSLT and copies
    /// configuration files; an instance (made for the editor's environment) inspects the schema
    /// version of a configuration file and converts it to the editor's schema version
    /// (m_sDefaultXMLFileVersionNumber) with the converter library.
    /// </summary>
    public class CVConvert
    {
        private readonly IEnvironment m_oEnv;

        public CVConvert(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
        }

        /// <summary>
        /// A schema failure is shown to the user (unless SilentMode).
        /// </summary>
        public bool DisplaySchemaFailure { get; set; } = true;

        /// <summary>
        /// No message is shown.
        /// </summary>
        public bool SilentMode { get; set; }

        /// <summary>
        /// The last file could not be inspected or converted.
        /// </summary>
        public bool SchemaFailure { get; private set; }

        /// <summary>
        /// The failure was shown to the user.
        /// </summary>
        public bool ErrorMessageDisplayed { get; private set; }

        /// <summary>
        /// The schema version of the configuration file (empty when it has none).
        /// </summary>
        public bool GetVersionOfAccount(string sFileName, ref string sVersion)
        {
            sVersion = string.Empty;
            return new XMLValidateClass().RpsInspect(sFileName, ref sVersion) == ResultCode.RESULT_SUCCESS;
        }

        /// <summary>
        /// Converts the configuration file in place to the editor's schema version.
        /// </summary>
        public bool InspectAndConvertRPSAccount(string sFileName)
        {
            return InspectAndConvertRPSAccount(sFileName, sFileName, false);
        }

        /// <summary>
        /// Converts the configuration file to the editor's schema version into sOutFile (a file of
        /// that version, or without a schema version, is copied there as it is). A file that can't
        /// be read or converted is a schema failure. True when sOutFile holds the configuration.
        /// </summary>
        public bool InspectAndConvertRPSAccount(string sFileName, string sOutFile, bool bOverwrite)
        {
            SchemaFailure = false;
            ErrorMessageDisplayed = false;
            var oValidate = new XMLValidateClass();
            string sVersion = string.Empty;
            var sTarget = m_oEnv?.m_sDefaultXMLFileVersionNumber;
            if (!File.Exists(sFileName))
            {
                return Fail(sFileName);
            }
            if (oValidate.RpsInspect(sFileName, ref sVersion) != ResultCode.RESULT_SUCCESS || string.IsNullOrEmpty(sTarget) || sVersion == sTarget)
            {
                // No schema version to convert from or to: the file is taken as it is, when it is XML.
                try
                {
                    new XmlDocument().Load(sFileName);
                }
                catch (XmlException)
                {
                    return Fail(oValidate.lastErrorText);
                }
                if (sOutFile != sFileName)
                {
                    File.Copy(sFileName, sOutFile, true);
                }
                return true;
            }
            if (oValidate.RpsConvertTo(sFileName, sVersion, sTarget, sOutFile) != ResultCode.RESULT_SUCCESS)
            {
                return Fail(oValidate.lastErrorText);
            }
            return true;
        }

        private bool Fail(string sText)
        {
            SchemaFailure = true;
            if (DisplaySchemaFailure && !SilentMode)
            {
                CMessageBox.Show(sText, m_oEnv?.m_sGeneralCaption ?? string.Empty);
                ErrorMessageDisplayed = true;
            }
            return false;
        }

        /// <summary>
        /// Transforms the configuration file in place with the style sheet; false when the
        /// style sheet is missing or the transformation fails.
        /// </summary>
        public static bool ConvertPanelType(string sConfigurationFile, string sStyleSheet)
        {
            if (!File.Exists(sConfigurationFile) || !File.Exists(sStyleSheet))
            {
                return false;
            }
            try
            {
                XslCompiledTransform oTransform = new XslCompiledTransform();
                oTransform.Load(sStyleSheet, XsltSettings.Default, null);
                string sTarget = sConfigurationFile + ".conv";
                using (XmlReader oReader = XmlReader.Create(sConfigurationFile, new XmlReaderSettings { XmlResolver = null }))
                using (XmlWriter oWriter = XmlWriter.Create(sTarget, oTransform.OutputSettings))
                {
                    oTransform.Transform(oReader, oWriter);
                }
                File.Copy(sTarget, sConfigurationFile, true);
                File.Delete(sTarget);
                return true;
            }
            catch (XsltException)
            {
                return false;
            }
            catch (XmlException)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies a configuration file, creating the target folder.
        /// </summary>
        public static void DuplicateFile(string sSource, string sTarget)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sTarget));
            File.Copy(sSource, sTarget, true);
        }
    }
}
