/*
 * Holds the target file path and object type for an export.
 */
namespace Ixdalin.BT.RPS.Service.Export
{
    public class ExportConfig
    {
        public string TargetFile { get; set; }

        public string ObjectType { get; set; }
    }
}
