/*
 * Names four ways an IDecision can combine votes into an outcome.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Voter
{
    public enum DecisionStrategy
    {
        Affirmative = 0,

        Consensus = 1,

        Unanimous = 2,

        Priority = 3
    }
}
