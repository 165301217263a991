/*
 * Queues votes in arrival order and decides them by the chosen strategy, which defaults to
 * Affirmative. When no votes have been cast, Granted returns false.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.ST.RPS.CrossCutting.Voter
{
  public class Decision : IDecision
  {
    private readonly Queue<VoteIntention> _votes = new();

    public DecisionStrategy Strategy { get; }

    public Decision() : this(DecisionStrategy.Affirmative)
    {

    }

    public Decision(DecisionStrategy strategy)
    {
      Strategy = strategy;
    }

    public void Vote(VoteIntention intention)
    {
      _votes.Enqueue(intention);
    }

    public void Vote(bool grant)
    {
      // A false vote denies.
      _votes.Enqueue(grant ? VoteIntention.Grant : VoteIntention.Deny);
    }

    public bool Granted()
    {
      if (!_votes.Any())
      {
        return false;
      }

      // Affirmative grants when at least one vote is Grant. Consensus needs more grants than
      // denies, so a tie gives false and abstentions are ignored. Unanimous grants when no vote is
      // Deny, so votes that are all Abstain give true. Priority lets the first vote that is not
      // Abstain decide.
      return Strategy switch
      {
        DecisionStrategy.Affirmative => _votes.Any(a => a == VoteIntention.Grant),
        DecisionStrategy.Consensus => _votes.Count(a => a == VoteIntention.Grant) > _votes.Count(a => a == VoteIntention.Deny),
        DecisionStrategy.Unanimous => _votes.All(a => a != VoteIntention.Deny),
        DecisionStrategy.Priority => _votes.FirstOrDefault(a => a != VoteIntention.Abstain) == VoteIntention.Grant,
        _ => false,
      };
    }
  }
}
