/*
 * A CTreeNode that also carries an encoding string. Each of its four constructors passes its
 * arguments to the matching base constructor and then resets that string to empty.
 * IsEncodingDefine reports whether a non-empty value has been set since.
 */
using System;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDataObjects
{
	/// <summary>
	/// Summary description for CLocalConfigurationNode.
	/// </summary>
	public class CLocalConfigurationNode : CTreeNode
	{
		#region Data Member(s)
		private string m_sEncodingInformation;
		#endregion

		#region Operation(s)

		public string EncodingInformation
		{
			get
			{
				return(m_sEncodingInformation);
			}
			set
			{
				m_sEncodingInformation=value;
			}
		}
		/// <summary>
		/// True for any value other than the empty string, and also true if the setter was given
		/// null.
		/// </summary>
		public bool IsEncodingDefine
		{
			get
			{
				return(m_sEncodingInformation!=String.Empty);
			}
		}		

		public CLocalConfigurationNode( IDefaultConfigurationNode oDefaultNode) : base( oDefaultNode)
		{
			this.SpecificInitObject();
			return;
		}

		public CLocalConfigurationNode( IConfigurationNode oTreeNodeToUse):base (oTreeNodeToUse)
		{
			this.SpecificInitObject();
			return;
		}

		public CLocalConfigurationNode( IConfigurationNode oTreeNodeToUse, bool bCopySubNodes): base( oTreeNodeToUse, bCopySubNodes)
		{
			this.SpecificInitObject();
			return;
		}

		public CLocalConfigurationNode( IConfigurationNode oTreeNodeToUse, bool bCopySubNodes, bool bCopyNamesAlso): base( oTreeNodeToUse, bCopySubNodes, bCopyNamesAlso)
		{
			this.SpecificInitObject();
			return;
		}	
			
		private void SpecificInitObject()
		{
			// Runs after the base constructor in every overload, so IsEncodingDefine starts out
			// false.
			m_sEncodingInformation = String.Empty;
			return;
		}		
		#endregion
	}
}
