/*
 * Whether a binary transform skips export, only exports, or does both.
 */
namespace Ixdalin.BT.RPS.Service.Trafo {
    public enum TransformToBinaryExecutionMode {
        NoExport,
        ExportOnly,
        ExportTransform
    }
}
