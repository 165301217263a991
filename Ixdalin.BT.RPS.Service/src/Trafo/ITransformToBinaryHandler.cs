/*
 * Transforms the XML at the given path to binary using the settings.
 */
using Ixdalin.BT.RPS.Domain.Trafo;

namespace Ixdalin.BT.RPS.Service.Trafo {
    public interface ITransformToBinaryHandler {
        void Transform(TransformToBinarySettings settings, string xmlPath);
    }
}
