using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.ConsistencyCheck;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck;
using Ixdalin.BT.RPS.Service.Settings;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rule registered under the consistency-check key: the rules of each node check their nodes; this one runs
	/// the registered consistency rules (IConsistencyCheckListener, IConsistencyCheckHandler) over the configuration
	/// below the node it is given (hints only when the settings ask for them).
	/// </summary>
	public class CMagicPanelConsistencyCheck : CNodeDependency
	{
		public CMagicPanelConsistencyCheck(IEnvironment Env) : base(Env)
		{
		}

		public override CConsistencyCheckResult ExecuteConsistencyCheck(bool bPerNodeConsistencyCheckRequired, IConfigurationNode oCTreeNodeObject, List<IConfigurationNode> oGroupedNodes, string sNodesGroupedOn, string sGroupType, ArrayList oConsistencyCheckResults, ProgressBar oProgressBar)
		{
			var oResult = new CConsistencyCheckResult(oCTreeNodeObject, this);
			var bHints = ServiceLocator.GetService<ISettings>().Get(SettingName.ShowHintsInConsistencyCheck).ToBoolean();
			foreach (var oItem in ServiceLocator.GetService<ConsistencyCheckRunner>().Run(oCTreeNodeObject).Where(oItem => bHints || oItem.Level != ConsistencyCheckOutputItem.ItemLevel.Hint))
			{
				oResult.AddError(AutoCorrectionType.None, oItem.Level <= ConsistencyCheckOutputItem.ItemLevel.Warning ? Result.Warning : Result.Error,
					oItem.CanFix ? AutoCorrection.Possible : AutoCorrection.NotPossible, oItem.Text, oItem.Node);
			}
			return oResult;
		}
	}
}
