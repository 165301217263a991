using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// An SI imported from another panel: it knows the exported SI it comes from
	/// (CExportedSi.ExportedTo sets the link, RemoveExport and DumpAllExports clear it).
	/// </summary>
	public class CImportedSi : CExportableSi
	{
		/// <summary>
		/// Trigger/condition nodes that use this imported SI; created lazily, null when empty.
		/// </summary>
		private ArrayList m_oUsedTriggers;

		public int UsedTriggersCount
		{
			get
			{
				return m_oUsedTriggers == null ? 0 : m_oUsedTriggers.Count;
			}
		}

		public CImportedSi(IDefaultConfigurationNode oDefaultNode) : base(oDefaultNode)
		{
		}

		public CImportedSi(IConfigurationNode oTreeNodeToUse) : base(oTreeNodeToUse)
		{
		}

		public CImportedSi(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes) : base(oTreeNodeToUse, bCopySubNodes)
		{
		}

		public CImportedSi(IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso) : base(oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
		}

		protected override void InitObject()
		{
			base.InitObject();
			ImportedFrom = null;
			m_oUsedTriggers = null;
		}

		public IConfigurationNode GetUsedTrigger(int iPosition)
		{
			if (iPosition >= 0 && iPosition < UsedTriggersCount)
			{
				return (IConfigurationNode)m_oUsedTriggers[iPosition];
			}
			return null;
		}

		public bool IsAlreadyAdded(IConfigurationNode oTrigger)
		{
			return m_oUsedTriggers != null && m_oUsedTriggers.Contains(oTrigger);
		}

		public void AddUsedTrigger(IConfigurationNode oTrigger)
		{
			if (m_oUsedTriggers == null)
			{
				m_oUsedTriggers = new ArrayList();
			}
			m_oUsedTriggers.Add(oTrigger);
		}

		public void RemoveUsedTrigger(IConfigurationNode oTrigger)
		{
			if (m_oUsedTriggers != null)
			{
				m_oUsedTriggers.Remove(oTrigger);
				if (m_oUsedTriggers.Count == 0)
				{
					m_oUsedTriggers = null;
				}
			}
		}

		public void DumpAllUsedTriggers()
		{
			m_oUsedTriggers = null;
		}
	}
}
