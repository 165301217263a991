/*
 * Holds a maximum Si value as text, starting at "0", with a dirty flag that starts false. The
 * value setter does not touch the flag.
 */
namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// Summary description for CMaxSiTypeNode.
	/// </summary>
	public class CMaxSiTypeNode
	{
		#region Data Member(s)
		
		private string m_sSiValue = "0";
		private bool m_bDirty;

		#endregion

		#region Property(ies)

		public string MaxSiValue
		{
			get
			{
				return(m_sSiValue);
			}
			set
			{
				m_sSiValue =  value;
			}
		}

		public bool IsDirty
		{
			get
			{
				return(m_bDirty);
			}
			set
			{
				m_bDirty = value;
			}
		}

		#endregion
		
		public CMaxSiTypeNode()
		{
			m_bDirty = false;
		}
	}
}
