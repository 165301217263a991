using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Service.Configuration.Upgrade;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using BRATEZA.PanelConfig.VersionConvert;
using System.IO;

namespace RAMVMain.Configuration.Upgrade
{
    [RegisterAs(typeof(IUpgradeConfigurationHandler))]
    public class UpgradePanelTypeHandler : HandlerPriority<UpgradeConfigurationRequest>, IUpgradeConfigurationHandler
    {
        private readonly IAppConfiguration _appConfiguration;
        /// <summary>
        /// Transform file looked up in the configured tools directory.
        /// </summary>
        private const string ConvertFileName = "convert_to_fpa5000.xslt";

        public UpgradePanelTypeHandler(IAppConfiguration appConfiguration)
        {
            _appConfiguration = appConfiguration;
        }

        /// <summary>
        /// Gets the priority. It represents the execution order of the handlers.
        /// </summary>
        public override int Priority
        {
            get { return 2; }
        }

        /// <summary>
        /// Handles the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public override void Handle(UpgradeConfigurationRequest request)
        {
            // Conversion runs only when IsConvert is set; without it the handler just passes the
            // request on.
            if (request.IsConvert &&
               !CVConvert.ConvertPanelType(request.ConvertedConfigurationPath,
                Path.Combine(_appConfiguration.ToolsDirectory(), ConvertFileName)))
            {
                // A failed conversion marks the request Failed and stops the chain, so later
                // handlers such as CreateConfigurationHandler never run.
                request.Result = UpgradeResult.Failed;
                return;
            }


            base.Handle(request); // Call the base handler in CoR chain.
        }
    }
}
