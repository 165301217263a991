/*
 * Names the rules use for node properties and node types come from this class as read-only string
 * properties. Some forward to the shared DevicePropertyName and DeviceNodeName names, and the rest
 * are fixed strings. GetInstance keeps one cached instance along with the environment it was made
 * for. The names do not depend on that environment; only whether the cached instance is reused
 * does.
 */
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The property and node names the rules use most, in the form the configuration file
	/// writes them (property names in lower camel case, node names as their XML tags). One
	/// instance per environment.
	/// </summary>
	public class CCommonlyUsedResources
	{
		/// <summary>
		/// Shared by every caller. It is replaced whenever GetInstance is called with an
		/// environment other than the last one.
		/// </summary>
		private static CCommonlyUsedResources m_oInstance;
		/// <summary>
		/// Compared by reference. Interfaces cannot overload !=, so two distinct environment
		/// objects always count as different.
		/// </summary>
		private static IEnvironment m_oInstanceEnv;

		/// <summary>
		/// Private, so GetInstance is the only way to obtain an instance.
		/// </summary>
		private CCommonlyUsedResources()
		{
		}

		public static CCommonlyUsedResources GetInstance(IEnvironment oEnv)
		{
			// Only the most recent environment is remembered. Calling with environments A, B, then
			// A creates three instances, and the first one is not reused.
			if (m_oInstance == null || m_oInstanceEnv != oEnv)
			{
				m_oInstance = new CCommonlyUsedResources();
				m_oInstanceEnv = oEnv;
			}
			return m_oInstance;
		}

		#region property names

		public string SiNumber => DevicePropertyName.SiNumber;
		public string SiType => DevicePropertyName.SiType;
		public string SubNumber => DevicePropertyName.SubNumber;
		public string SubType => DevicePropertyName.SubType;
		public string Port => DevicePropertyName.Port;
		public string PortNumber => DevicePropertyName.PortNumber;
		public string Slot => DevicePropertyName.Slot;
		public string Scope => DevicePropertyName.Scope;
		public string Action => DevicePropertyName.Action;
		public string IsRemote => DevicePropertyName.IsRemote;
		public string NetNode => DevicePropertyName.NetNode;
		public string NetGroup => DevicePropertyName.NetGroup;
		public string NetworkNodeType => DevicePropertyName.NodeType;
		public string ComAdr => DevicePropertyName.ComAdr;
		public string Direction => DevicePropertyName.Direction;
		public string UsageType => DevicePropertyName.UsageType;
		public string Label => DevicePropertyName.Label;
		public string Subject => DevicePropertyName.Subject;
		public string SubjectNumber => DevicePropertyName.SubjectNumber;
		public string SubjectSubNumber => DevicePropertyName.SubjectSubNumber;
		public string Pattern => DevicePropertyName.Pattern;
		public string ID => DevicePropertyName.Id;
		public string Condition => DevicePropertyName.Condition;
		public string Country => DevicePropertyName.Country;
		/// <summary>
		/// Unlike the names above, these are written directly as lower camel case strings rather
		/// than taken from DevicePropertyName.
		/// </summary>
		public string TriggerSubjectType => "triggerSubjectType";
		public string TriggerSiNumber => "triggerSiNumber";
		public string TriggerSubNumber => "triggerSubNumber";
		public string Trigger_NewState => "triggerNewState";
		public string Trigger_OldState => "triggerOldState";
		public string ConditionSubjectType => "conditionSubjectType";
		public string ConditionSiNumber => "conditionSiNumber";
		public string ConditionSubNumber => "conditionSubNumber";
		public string ConditionCompoundState => "conditionCompoundState";
		public string CounterCompoundState => "counterCompoundState";
		public string CounterAdminState => "counterAdminState";
		public string CityTieAddress => "cityTieAddress";
		public string MulticastAddress => "multicastAddress";
		public string LocalID => "localId";
		public string IO => "io";
		public string BackPointer => "backPointer";

		#endregion

		#region node names

		public string FATNode => "FAT";
		public string PrinterNode => "PRINTER";
		public string ONBOARD_RS => "ONBOARD_RS232";
		public string Transmission_Table => "TRANSMISSION_TABLE";
		public string VASInterface => DeviceNodeName.VasInterface;
		public string MtsConnection => "MTS_CONNECTION";
		public string ConnectedToUART => "CONNECTED_TO_UART";
		public string ConnectedToRS => "CONNECTED_TO_RS";
		/// <summary>
		/// Alias of ConnectedToRS, so both always return "CONNECTED_TO_RS". Changing that literal
		/// changes both names.
		/// </summary>
		public string ConnectedToRS232Node => ConnectedToRS;
		/// <summary>
		/// Alias of ONBOARD_RS, which already returns "ONBOARD_RS232".
		/// </summary>
		public string ONBOARD_RS232 => ONBOARD_RS;
		public string IO2_S20_MODULE => "IO2_S20_MODULE";

		#endregion
	}
}
