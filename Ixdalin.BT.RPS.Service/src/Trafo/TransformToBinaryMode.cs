/*
 * Target of a binary transform: Default, LocalConfig or NetConfig; Default is zero.
 */
namespace Ixdalin.BT.RPS.Service.Trafo {
    public enum TransformToBinaryMode {
        Default,
        LocalConfig,
        NetConfig
    }
}
