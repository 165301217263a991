/*
 * Keeps a list of the CImportedSi items this export feeds and keeps each item's ImportedFrom
 * pointing back at it. ExportedTo adds an item and sets its back reference. RemoveExport and
 * DumpAllExports clear that reference before taking the item out. The list is only created on the
 * first add and goes back to null once it is emptied, so null simply means there are no links.
 */
using System;
using System.Collections;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// Summary description for CExportedSi.
	/// </summary>
	public class CExportedSi : CExportableSi
	{
		#region Member
		/// <summary>
		/// Starts as null through InitObject. Reset to null by DumpAllExports, and by RemoveExport
		/// when the last item is removed.
		/// </summary>
		private System.Collections.ArrayList m_oExportedTo;
		#endregion

		#region Operation(s)

		/// <summary>
		/// The imported items this one is exported to (null when there is none).
		/// </summary>
		protected ArrayList ExportedToList => m_oExportedTo;

		/// <summary>
		/// Returns 0 while the list is null, so callers can read the count without a null check.
		/// </summary>
		public int ExportedToCount
		{
			get
			{
				int  iCount = 0;
				if ( this.m_oExportedTo != null)
				{
					iCount = m_oExportedTo.Count;
				}
				return iCount;
			}
		}

		public CExportedSi( IDefaultConfigurationNode oDefaultNode) : base( oDefaultNode)
		{
			this.InitObject();
		}

		public CExportedSi( IConfigurationNode oTreeNodeToUse):base (oTreeNodeToUse)
		{
			this.InitObject();
		}

		public CExportedSi( IConfigurationNode oTreeNodeToUse, bool bCopySubNodes): base( oTreeNodeToUse, bCopySubNodes)
		{
			this.InitObject();
		}
		public CExportedSi( IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso): base( oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
			this.InitObject();
		}	
		protected override void InitObject()
		{
			base.InitObject();
			// Every constructor calls this after the base constructor, so each new export starts
			// with no links.
			m_oExportedTo = null;
		}
		public CImportedSi GetExportedTo(int iPosition)
		{
			// Positions out of range, for example -1, or 3 when there are three links, return null
			// instead of throwing.
			if ( iPosition >= 0 && iPosition < this.ExportedToCount && m_oExportedTo != null)
			{
				return((CImportedSi)m_oExportedTo[iPosition]);
			}
			return(null);
		}

				public void ExportedTo( CImportedSi oImportedSi)
		{
			if ( m_oExportedTo == null)
			{
				m_oExportedTo = new ArrayList();
			}
			// Duplicates are skipped, so adding the same item twice leaves one entry and sets
			// ImportedFrom only once.
			if ( !m_oExportedTo.Contains(oImportedSi))
			{
				oImportedSi.ImportedFrom = this;
				m_oExportedTo.Add(oImportedSi);
			}
		}
		public void DumpAllExports()
		{
			if ( m_oExportedTo != null)
			{
				IEnumerator       oListEnumerator;
				CImportedSi    oImportedSi;
    
				oListEnumerator = m_oExportedTo.GetEnumerator();
				while (oListEnumerator.MoveNext())
				{
					oImportedSi = (CImportedSi)oListEnumerator.Current;
					oImportedSi.ImportedFrom = (CExportedSi)null;
				}
				m_oExportedTo.Clear();
				m_oExportedTo = null;
			}
		}
		/// <summary>
		/// Unlinks an imported counter from this export (the export does not save the link).
		/// </summary>
		public void DelinkImportedCounter( CTreeNodeImportedCounter oImportedCounter)
		{
			RemoveExport( oImportedCounter);
		}
		public void RemoveExport( CImportedSi oImportedSi)
		{
			if ( m_oExportedTo != null)
			{
				if ( m_oExportedTo.Contains( oImportedSi))
				{
					oImportedSi.ImportedFrom = (CExportedSi)null;
					m_oExportedTo.Remove( oImportedSi);
				}
				// This check also runs when the item was not in the list.
				if ( m_oExportedTo.Count == 0)
				{
					m_oExportedTo = null;
				}
			}
		}
		#endregion
	}
}
