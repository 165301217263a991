using BRATEZA.PanelConfig.Common;
using Ixdalin.ST.RPS.CrossCutting.l10n;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the LSN field devices (detectors, inputs and outputs): the base of the device-specific rules.
	/// </summary>
	public class CSensorDependency : CGenericSIDependency
	{
		/// <summary>
		/// The resource ids of the properties that say which administrations (bypass, block, ...) the
		/// operator may apply to a device (the "allowed administration" group of the device dialogs).
		/// </summary>
		private static readonly int[] AllowedAdministrationResources = { 20077, 20079 };

		public CSensorDependency(IEnvironment Env) : base(Env)
		{
		}

		/// <summary>
		/// For the rules that translate texts themselves (they keep the translation).
		/// </summary>
		public CSensorDependency(IEnvironment Env, ITranslation translation) : base(Env)
		{
		}

		/// <summary>
		/// Set while a copy or move of a module is going on, so the device rules leave the copied or
		/// moved devices as they are.
		/// </summary>
		public static bool DoNotProcessCopyMove { get; set; }

		/// <summary>
		/// The allowed administrations of a device can be set from panel firmware 2.6 on; below, they
		/// stay disabled at the values the device was given.
		/// </summary>
		protected void UpdateAllowedAdministrationProperties(IConfigurationNode oNode, bool bNewNode)
		{
			foreach (var iResource in AllowedAdministrationResources)
			{
				var sProperty = m_oEnv.GetResource(iResource);
				if (oNode.GetPropertyPosition(sProperty) < 0)
				{
					continue;
				}
				oNode.SetDisableStatus(sProperty, !m_oEnv.IsPanel_2_6_And_Above);
			}
		}
	
		/// <summary>
		/// The sensor no longer ends its LSN bus: its last-element marker (image 1) goes.
		/// </summary>
		public void RemoveLastElementMarking(IConfigurationNode oSensor)
		{
			if (oSensor != null && oSensor.UiImageIndex == 1)
			{
				oSensor.UiImageIndex = -1;
			}
		}
	}
}
