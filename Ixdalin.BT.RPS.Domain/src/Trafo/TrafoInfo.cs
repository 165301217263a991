using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Ixdalin.BT.RPS.Domain.Trafo
{
    /// <summary>
    /// Conatins information about the available trafo file
    /// </summary>
    public class TrafoInfo
    {
        /// <summary>
        /// Creates instance of TrafoInfo
        /// </summary>
        /// <param name="index">Order index</param>
        /// <param name="filename">Filename</param>
        /// <param name="path">File location path</param>
        /// <param name="version">File Version</param>
        /// <param name="schemaVersion">File Schema Version</param>
        /// <param name="configurationVersion">Configuration Version</param>
        /// <param name="interfaceVersion">Interface Version</param>
        /// <param name="fileDate">Trafo File Date</param>
        public TrafoInfo(int index, string filename, string path, Version version, Version schemaVersion, uint configurationVersion, int interfaceVersion, DateTime fileDate)
        {
            // Every value is stored as passed, with no null or range checks.
            Index = index;
            Filename = filename;
            Path = path;
            Version = version;
            SchemaVersion = schemaVersion;
            ConfigurationVersion = configurationVersion;
            InterfaceVersion = interfaceVersion;
            FileDate = fileDate;
        }

        /// <summary>
        /// Order Index
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Ignore Uncalled Private Code")]
        public int Index { get; }

        /// <summary>
        /// TrafoInfo Filename
        /// </summary>
        public string Filename { get; }

        /// <summary>
        /// TrafoInfo file location path
        /// </summary>
        public string Path { get; }

        /// <summary>
        /// PanelTypes System version to use
        /// </summary>
        public Version Version { get; }

        /// <summary>
        /// XML Schema version used by file
        /// </summary>
        public Version SchemaVersion { get; }

        /// <summary>
        /// Version of the Panel Configuration generated
        /// </summary>
        public uint ConfigurationVersion { get; }

        /// <summary>
        /// Version of the Configuration Panel interface between RPS and PC is compatible with.
        /// </summary>
        public int InterfaceVersion { get; }

        /// <summary>
        /// TrafoInfo File date
        /// </summary>
        public DateTime FileDate { get; }

        /// <summary>
        /// True will the best match version
        /// </summary>
        public bool IsBestMatch { get; set; }

        /// <summary>
        /// Returns a String representation of the TrafoInfo
        /// </summary>
        /// <returns>String representation</returns>
        public override string ToString()
        {
            // The invariant culture keeps the text the same on every machine, for example
            // "file.xml @1.2 [3.0]".
            return string.Format(CultureInfo.InvariantCulture, "{0} @{1} [{2}]", Filename, Version, SchemaVersion);
        }
    }
}
