/*
 * Reuses the BCM-0000-B five-row layout unchanged and swaps only the module key and image name, so
 * Fpe8000Bcm modules print that layout.
 */
using Ixdalin.BT.RPS.Domain;
using Ixdalin.ST.RPS.CrossCutting.Log;

namespace BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview
{
	public class SystemOverviewFpe8000BcmProperties : SystemOverviewBcmBProperties
	{
		public SystemOverviewFpe8000BcmProperties(ILogger logger)
			: base(logger)
		{
		    Logger = logger;
		}

		public override DeviceCtnName CtnKey => 
            DeviceCtnName.Fpe8000Bcm;

		public override string ModuleImageFileName => "FPE-8000-BCM-Module.png";
	}
}
