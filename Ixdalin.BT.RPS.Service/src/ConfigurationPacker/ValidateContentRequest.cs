/*
 * Carries one settable decision on whether the content is valid.
 */
using Ixdalin.ST.RPS.CrossCutting.Voter;

namespace Ixdalin.BT.RPS.Service.ConfigurationPacker
{
    public sealed class ValidateContentRequest
    {
        public IDecision IsValidDecision { get; set; }
    }
}
