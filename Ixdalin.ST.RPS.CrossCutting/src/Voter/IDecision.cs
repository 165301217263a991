/*
 * Takes votes as intentions or booleans; Granted reports the outcome under Strategy.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Voter
{
    public interface IDecision
    {
        DecisionStrategy Strategy { get; }

        void Vote(VoteIntention intention);

        void Vote(bool grant);

        bool Granted();
    }
}
