using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace BRATEZA.PanelConfig.VersionConvert
{
    /// <summary>
    /// Converts a configuration file to another panel type with an XSLT and copies
    /// configuration files.
    /// </summary>
    public static class CVConvert
    {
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
