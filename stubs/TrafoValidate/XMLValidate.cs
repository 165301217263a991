// Stand-in for the TrafoValidate COM converter library, which cannot be had. It offers only the
// members that 042 VConvert and 017 call. It does no real schema conversion: a configuration's
// schema version is the text of the <version> element under its root element, and converting
// means rewriting that text and saving the file. MakeSensimFile writes a plain text file naming
// the module it was asked for. Messages are in English for every language.
using System;
using System.IO;
using System.Xml;

namespace TrafoValidate
{
    public enum ResultCode
    {
        RESULT_SUCCESS = 0,
        RESULT_FAILURE = 1,
        RESULT_NO_TRIGGER = 2,
        RESULT_WARNING = 3,
        RESULT_ERROR = 4,

        Success = 0,
        Failure = 1,
        EXPORTFILE_GENERATION_OK = 0,
        XML_ERROR = 1
    }

    public interface XMLValidate
    {
        string lastErrorText { get; }

        string RpsLastErrorText { get; }

        ResultCode RpsInspect(string path, ref string version);

        ResultCode RpsConvert(string path, string fromVersion, string toVersion);

        ResultCode RpsConvertTo(string path, string fromVersion, string toVersion, string outFile);

        string RpsLocalizedMessage(string language);
    }

    public class XMLValidateClass : XMLValidate
    {
        private const string VersionElement = "version";

        private string m_sLastErrorText = "";

        private string m_sMessage = "";

        public string lastErrorText
        {
            get { return m_sLastErrorText; }
        }

        public string RpsLastErrorText
        {
            get { return m_sLastErrorText; }
        }

        public ResultCode RpsInspect(string path, ref string version)
        {
            XmlElement oVersion = LoadVersionElement(path, out _);
            if (oVersion == null)
            {
                return ResultCode.RESULT_FAILURE;
            }
            version = oVersion.InnerText.Trim();
            return ResultCode.RESULT_SUCCESS;
        }

        public ResultCode RpsConvert(string path, string fromVersion, string toVersion)
        {
            return RpsConvertTo(path, fromVersion, toVersion, path);
        }

        public ResultCode RpsConvertTo(string path, string fromVersion, string toVersion, string outFile)
        {
            XmlElement oVersion = LoadVersionElement(path, out XmlDocument oDocument);
            if (oVersion == null)
            {
                return ResultCode.RESULT_FAILURE;
            }
            string sFound = oVersion.InnerText.Trim();
            if (sFound != fromVersion)
            {
                m_sLastErrorText = "The schema version of " + path + " is " + sFound + ", not " + fromVersion + ".";
                return ResultCode.RESULT_FAILURE;
            }
            if (sFound == toVersion)
            {
                m_sLastErrorText = "The file already has schema version " + toVersion + ".";
                return ResultCode.RESULT_NO_TRIGGER;
            }
            oVersion.InnerText = toVersion;
            string sDirectory = Path.GetDirectoryName(Path.GetFullPath(outFile));
            Directory.CreateDirectory(sDirectory);
            oDocument.Save(outFile);
            m_sMessage = "Converted " + path + " from " + fromVersion + " to " + toVersion + " into " + outFile + ".";
            return ResultCode.RESULT_SUCCESS;
        }

        public string RpsLocalizedMessage(string language)
        {
            return m_sMessage;
        }

        private XmlElement LoadVersionElement(string path, out XmlDocument oDocument)
        {
            oDocument = new XmlDocument();
            m_sLastErrorText = "";
            m_sMessage = "";
            try
            {
                oDocument.Load(path);
            }
            catch (Exception ex)
            {
                m_sLastErrorText = path + ": " + ex.Message;
                return null;
            }
            XmlElement oVersion = oDocument.DocumentElement[VersionElement];
            if (oVersion == null)
            {
                m_sLastErrorText = path + " is not a configuration file: it has no schema version.";
            }
            return oVersion;
        }
    }

    public interface ITransformation
    {
        ResultCode MakeSensimFile(string configurationFile, string outFile, string netGroup, string netNode, string slot);

        string lastErrorText();
    }

    public class Transformation : ITransformation
    {
        private string m_sLastErrorText = "";

        public ResultCode MakeSensimFile(string configurationFile, string outFile, string netGroup, string netNode, string slot)
        {
            m_sLastErrorText = "";
            string sVersion = "";
            XMLValidateClass oValidate = new XMLValidateClass();
            if (oValidate.RpsInspect(configurationFile, ref sVersion) != ResultCode.RESULT_SUCCESS)
            {
                m_sLastErrorText = oValidate.RpsLastErrorText;
                return ResultCode.XML_ERROR;
            }
            File.WriteAllLines(outFile, new[]
            {
                "Configuration=" + configurationFile,
                "SchemaVersion=" + sVersion,
                "NetGroup=" + netGroup,
                "NetNode=" + netNode,
                "Slot=" + slot
            });
            return ResultCode.EXPORTFILE_GENERATION_OK;
        }

        public string lastErrorText()
        {
            return m_sLastErrorText;
        }
    }

    public class TransformationClass : Transformation
    {
    }
}
