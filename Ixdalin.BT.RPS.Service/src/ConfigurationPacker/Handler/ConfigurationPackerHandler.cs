/*
 * Ends the chain for a content validation request once its decision is granted, so later handlers
 * are skipped; any other request goes on to the base handling.
 */
using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace Ixdalin.BT.RPS.Service.ConfigurationPacker.Handler
{
    internal abstract class ConfigurationPackerHandler<T> : HandlerPriority<T>
        where T : class
    {
        public override void Handle(T request)
        {
            if (request is ValidateContentRequest validateRequest && validateRequest.IsValidDecision.Granted())
            {
                return;
            }

            base.Handle(request);
        }
    }
}
