namespace BRATEZA.PanelConfig.Common
{
	public partial class CGenericNodeControl
	{
		/// <summary>
		/// How many VAS triggers the VAS interface of the panel offers (the count of panels or
		/// UGMs that can be connected to the voice alarm system); the RS232 rules set it when they
		/// add a VAS interface.
		/// </summary>
		public int CurrentVasTriggerCount { get; private set; }

		/// <summary>
		/// Sets how many VAS triggers the VAS interface offers.
		/// </summary>
		public void VasTriggerCount(int iCount)
		{
			CurrentVasTriggerCount = iCount;
		}
	}
}
