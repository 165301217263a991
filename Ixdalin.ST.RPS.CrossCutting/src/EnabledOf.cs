/*
 * Pairs a ValueOf-based value with a three-state Enabled flag, which stays null until SetState
 * assigns it.
 */
namespace Ixdalin.ST.RPS.CrossCutting
{
	public class EnabledOf<TValue, TThis>
		where TThis : ValueOf<TValue, TThis>, new()
	{
		public TThis Value { get; }

		public bool? Enabled { get; private set; }

		protected EnabledOf(TThis value)
		{
			this.Value = value;
		}

		public void SetState(bool? state)
		{
			this.Enabled = state;
		}
	}
}
