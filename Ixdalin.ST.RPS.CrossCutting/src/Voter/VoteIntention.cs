/*
 * Vote choices, where Abstain is zero and is therefore the default value.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Voter
{
    public enum VoteIntention
    {
        Abstain = 0,

        Grant = 1,

        Deny = 2
    }
}
