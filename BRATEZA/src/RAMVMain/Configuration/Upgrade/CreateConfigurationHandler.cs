using System;
using Ixdalin.BT.RPS.Service.Configuration.Upgrade;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using BRATEZA;
using System.Collections;
using BRATEZA.DataStorage;
using Ixdalin.BT.RPS.Domain.Data;
using DataBaseManager = BRATEZA.DataBaseManager;

namespace RAMVMain.Configuration.Upgrade
{
    /// <summary>
    /// Runs in the upgrade chain after UpgradePanelTypeHandler, which has priority 2.
    /// </summary>
    [RegisterAs(typeof(IUpgradeConfigurationHandler))]
    public class CreateConfigurationHandler : HandlerPriority<UpgradeConfigurationRequest>, IUpgradeConfigurationHandler
    {
        /// <summary>
        /// Gets the priority. It represents the execution order of the handlers.
        /// </summary>
        public override int Priority
        {
            get { return 4; } // Has to be created at the very end, cause all other operations run on the configuration guid.
        }

        private readonly IFamilyAccountRelationApi _familyAccountRelationApi;

        public CreateConfigurationHandler(IFamilyAccountRelationApi familyAccountRelationApi)
        {
            _familyAccountRelationApi = familyAccountRelationApi;
        }

        /// <summary>
        /// Handles the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public override void Handle(UpgradeConfigurationRequest request)
        {
             // Loads the source configuration record, then reuses it with the new panel type,
             // label and name to create the converted record.
             CPanelList cPanelList = CPanelList.GetInstance(new Hashtable());

            //FPA-5000 Creating Configuration upgrade Panel type and name
            CAccountData cAccountData = (CAccountData)DataBaseManager.CDatabaseManager.GetInstance().GetRecord(DataBaseManager.DataType.Account, request.ConfigurationGuid);

            // The configuration label comes from the family relation for the new panel type.
            var deviceRelationMap = _familyAccountRelationApi.FindRelation((int)request.PanelTypeId);
            cAccountData.PanelType = request.PanelTypeId;
            cAccountData.Type = deviceRelationMap.GetConfigurationLabel();
            cAccountData.Name = request.ConvertedConfigurationName;

            // New assigns the GUID read back on the next line; Guid.Parse throws if it is not a
            // valid GUID string.
            cPanelList.New(cAccountData);
            // Later handlers in the chain use ConvertedConfigurationGuid, so it is set before
            // base.Handle.
            request.ConvertedConfigurationGuid = Guid.Parse(cAccountData.GUID);

            base.Handle(request);
        }
    }
}
