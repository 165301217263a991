/*
 * Sanitizes XML from a request the caller fills in through a callback.
 */
using System;

namespace Ixdalin.BT.RPS.Service.Xml {
    public interface ISanitizeXml {
        void Sanitize(Action<SanitizeXmlRequest> request);
    }
}
