/*
 * Kinds of transform operation; Nop is the default value zero.
 */
namespace Ixdalin.BT.RPS.Service.Trafo {
    public enum TransformOperation {
        Nop,
        TransformToBinary,
        TransformToXml,
        TransformX2B2X,
        TransformToExport,
        XsltProcessExport
    }
}
