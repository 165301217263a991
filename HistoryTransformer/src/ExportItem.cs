/*
 * Describes one requested export: its type, the target file name, and the option text for that
 * type. The option text is looked up in the static exportOptions table, which the command line
 * parser also matches user input against.
 */
namespace HistoryTransformer
{

    sealed class ExportItem
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        /// 
        public ExportItem(ExportType type, string fileName)
        {
            exportType = type;
            exportFileName = fileName;

            // Takes the first table entry with a matching type; ConsoleOutput has no entry, so its
            // TypeName stays null.
            foreach (Option option in exportOptions)
            {
                if (type == option.exportType)
                {
                    exportTypeName = option.name;
                    break;
                }
            }

        }

        public enum ExportType
        {
            ConsoleOutput = 0,
            XmlOutput,
            TextOutput
        }

        public struct Option
        {
            public string name;
            public ExportItem.ExportType exportType;

            public Option(string name, ExportType type)
            {
                this.name = name;
                exportType = type;
            }
        }


        /// <summary>
        /// Maps option text to export types. Names must be lower case because the parser lowercases
        /// user input before comparing.
        /// </summary>
        public static Option[] exportOptions =
            new Option[] { new Option("xml", ExportType.XmlOutput),
                        new Option("text", ExportType.TextOutput) };


        private readonly ExportType exportType;
        private readonly string exportTypeName;
        private readonly string exportFileName;


        // Get
        public ExportType Type
        {
            get
            {
                return exportType;
            }
        }

        public string FileName
        {
            get
            {
                return exportFileName;
            }
        }

        public string TypeName
        {
            get
            {
                return exportTypeName;
            }
        }

    }   // ExportItem
}    // namespace HistoryTransformer
