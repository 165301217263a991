namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	public partial class CUserDependency
	{
		/// <summary>
		/// The kinds of node that pick an SI (a user) by its SI type, number and sub-number: the
		/// condition states of the rules and the counters (see CGenericSIDependency.GetPropertyNumbers).
		/// </summary>
		private const string INTERMEDIARYTYPE_CONDITIONSTATE = CGenericSIDependency.IntermediaryTypeConditionState;

		private const string INTERMEDIARYTYPE_COUNTER = CGenericSIDependency.IntermediaryTypeCounter;
	}

	/// <summary>
	/// Where AddNodes puts the nodes it adds: the count of nodes added at the bottom is one.
	/// </summary>
	public enum ADDEDNODEPOSITION
	{
		TOP = 0,
		BOTTOM = 1
	}

	/// <summary>
	/// The index AddNodes adds at: without a mode, after the last node (-1).
	/// </summary>
	public enum ADDITIONMODE
	{
		NOMODE = -1
	}

	/// <summary>
	/// Stored values of the operator commands.
	/// </summary>
	public static class RESOURCESTRINGCONSTANTS
	{
		public const string MP_CMD_LOGIN = "MP_CMD_LOGIN";
		public const string MP_CMD_LOGOFF = "MP_CMD_LOGOFF";
	}
}
