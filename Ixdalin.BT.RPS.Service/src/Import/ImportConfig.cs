namespace Ixdalin.BT.RPS.Service.Import
{
    /// <summary>
    /// Class to save the data like source file path , object type etc, which will be used in 
    /// import process.
    /// </summary>
    public class ImportConfig
    {
        /// <summary>
        /// gets or sets property for source file path
        /// </summary>
        public string SourceFile { get; set; }

        /// <summary>
        /// gets or sets property for object type
        /// </summary>
        public string ObjectType { get; set; }
    }
}
