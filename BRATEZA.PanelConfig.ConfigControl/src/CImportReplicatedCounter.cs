using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;

namespace BRATEZA.PanelConfig.ConfigControl
{
	/// <summary>
	/// Imports counters (or the SIs of a type, e.g. MP_SI_PRINTER) the other panels export into the
	/// selected panel (for the tree controller's counter and printer commands):
	/// OK imports the ticked ones, a counter at the lowest free local number.
	/// </summary>
	public class CImportReplicatedCounter : CImportReplicatedSi
	{
		private readonly string m_sSiType;

		public CImportReplicatedCounter(IEnvironment oEnv) : this(oEnv, "COUNTER")
		{
		}

		public CImportReplicatedCounter(IEnvironment oEnv, string sSiType) : base(oEnv, sSiType)
		{
			m_sSiType = sSiType;
			m_obtnOK.Click += (oSender, oArgs) => Import();
		}

		private void Import()
		{
			var oNetwork = CExtendedHelperClass.SetSelectedTreeNode(m_oEnv.m_oCurrentTreeNode, "NETWORK", true) as CTreeNodeNetwork;
			if (oNetwork == null)
			{
				return;
			}
			var oNodeControl = m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl) as CNodeControl;
			foreach (var oExported in SIItemsToBeImported.OfType<CExportedSi>().ToList())
			{
				if (oExported is CTreeNodeExportedCounter oCounter && oNodeControl != null)
				{
					var iFree = Enumerable.Range(1, 59999).FirstOrDefault(iNumber => !m_oPositionArray.Contains(iNumber));
					m_oPositionArray.Add(iFree);
					oNodeControl.ImportCounter(oCounter, oNetwork, iFree.ToString(), true);
				}
				else
				{
					new CReplicationOfMiscSis(m_oEnv).ImportSi(oExported, oNetwork, false);
				}
			}
		}
	}
}
