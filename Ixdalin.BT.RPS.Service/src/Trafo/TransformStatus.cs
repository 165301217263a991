/*
 * Outcome of a transform; PartialFailure gets value 4, after Failure.
 */
namespace Ixdalin.BT.RPS.Service.Trafo {
    public enum TransformStatus {
        Success,
        PartialSuccess = 1,
        Failure = 3,
        PartialFailure
    }
}
