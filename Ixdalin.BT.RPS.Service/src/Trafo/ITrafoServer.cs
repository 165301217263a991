/*
 * Lists TrafoInfo entries, optionally for a configuration version, finds a suitable one, and
 * converts XML to binary with optional success, failure and processing callbacks that default to
 * null.
 */
using Ixdalin.BT.RPS.Domain.Trafo;

namespace Ixdalin.BT.RPS.Service.Trafo {
    public interface ITrafoServer {
        TrafoInfo[] Enumerate();
        TrafoInfo[] Enumerate(uint configurationVersion);


        TrafoInfo FindSuitable();
        TrafoInfo FindSuitable(uint configurationVersion);


        void TransformXmlToBinary(TransformToBinarySettings settings, System.Action<TransformResult> successAction = null, System.Action<TransformResult> failureAction = null, System.Action<TransformResult> processingAction = null);
    }
}
