/*
 * Represents one box on a network drawing: either a configuration node with its image, border
 * style, font, location, ports and reversed-port flags, or, when the node is null, the network
 * cloud. The one-argument constructor loads the static image list shared by all elements. The
 * constructor taking a node then picks the border and image from that list, so the list must
 * already exist from an earlier one-argument construction. A snapshot of the node's properties,
 * followed by those of its SPANNING_TREE child, is taken at construction and by SaveOldProperties.
 * CancelChanges writes that snapshot back, and SaveChangesToPanelNode clears the dirty flag and
 * can retake the snapshot.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.BT.RPS.Service;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.Common
{
	public class CDrawingElement
	{
		private Image m_oPanelImage;
		private IConfigurationNode m_oPanelNode;
		public string m_sDisplayText;
		private Font m_oDisplayFont;
		private Color m_oDisplayColor;

		private Color m_oBorderColour;
		private float m_fBorderWidth;

		private Point m_oLocation;
		
		protected CExtendedHelperClass m_oHelperClass = new CExtendedHelperClass();
		private System.Collections.Generic.SortedList<string, CPort> m_oPorts;
		private bool m_bIsCANPortReversed;
		private bool m_bIsEthPortReversed;
		
		private bool m_bIsVisible;
		private bool m_bIsDirty;

		private static ImageList m_oPanelImgList;

		private ArrayList m_oOldPropertyList;
		protected IEnvironment m_oEnv;

		/// <summary>
		/// Reads and writes the node property named by resource 91404 for any node except a SWITCH.
		/// A SWITCH or a missing node reads as "ST_NO" and ignores writes. A write marks the
		/// element dirty only when the new value differs from the stored one, but the value is
		/// written in every case.
		/// </summary>
		public string EthSettingsPropValue
		{
			set
			{
				if (m_oPanelNode != null && m_oPanelNode.GetNodeName() != "SWITCH")
				{
					string strValue = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(91404), m_oPanelNode);
					if (strValue != value)
						m_bIsDirty = true;
					m_oPanelNode.SetPropertyValue(m_oEnv.GetResource(91404), value);

				}
			}
			get
			{
				if (m_oPanelNode != null && m_oPanelNode.GetNodeName() != "SWITCH")
				{
					return m_oHelperClass.GetSaveValue(m_oEnv.GetResource(91404), m_oPanelNode);
				}
				else
				{
					return "ST_NO";
				}
			}
		}

		#region Properties
		public IConfigurationNode PanelNode
		{
			get { return m_oPanelNode; }
			set { m_oPanelNode = value; }
		}

		public bool IsVisible
		{
			get { return m_bIsVisible; }
			set { m_bIsVisible = value; }
		}

		public bool IsDirty
		{
			get { return m_bIsDirty; }
			set { m_bIsDirty = value; }
		}

		public Image PanelImage
		{
			get { return m_oPanelImage; }
			set { m_oPanelImage = value; }
		}

		/// <summary>
		/// With no node, the text of resource 90813 is shown instead of a node display name.
		/// </summary>
		public string DisplayText
		{
			get
			{
				if (m_oPanelNode != null)
				{
					return m_oPanelNode.m_sDisplayName;
				}
				else
				{
					return m_oEnv.GetResource(90813);
				}
			}
		}

		/// <summary>
		/// Only the node constructor sets this width, so it is 0 for an element built with the
		/// environment alone.
		/// </summary>
		public float BorderWidth
		{
			get { return m_fBorderWidth; }
		}

		public Color BorderColour
		{
			set { m_oBorderColour = value; }
			get { return m_oBorderColour; }
		}

		public Font DisplayFont
		{
			get { return m_oDisplayFont; }
		}

		public Color DisplayColor
		{
			get { return m_oDisplayColor; }
		}

		public Point Location
		{
			set { m_oLocation = value; }
			get	{ return m_oLocation; }
		}

		public System.Collections.Generic.SortedList<System.String, CPort> Ports
		{
			get { return m_oPorts; }
			set { m_oPorts = value; }
		}

		public Boolean IsCANPortReversed
		{
			get { return m_bIsCANPortReversed; }
			set { m_bIsCANPortReversed = value; }
		}

		public Boolean IsETHPortReversed
		{
			get { return m_bIsEthPortReversed; }
			set { m_bIsEthPortReversed = value; }
		}
		 #endregion



		 // The instance of CDrawingElement class represents a node that does not exist or a node of no interest.
		 // For example, a FPA5000 is connected via eth to a network of localhosts, each localhost is associated to a different CDrawingElement object,
		 // but none of them is represented as parameter m_oPanelNode passed to the constructor. So in this case, the drawing element doesnt reference any node in the tree.
		public CDrawingElement(IEnvironment oEnv)
		{
			m_oEnv = oEnv;
			// The folder path is formed by plain concatenation, so the installation path needs a
			// trailing separator for the Resources folder to resolve.
			string sImagesPath = m_oEnv.m_sInstallationPath + "Resources";
			// A new list replaces the static one on every call, so the empty check below always
			// passes and all eight images are loaded again.
			m_oPanelImgList = new System.Windows.Forms.ImageList();
			// Every image added to the list is stored at this 140 by 70 size.
			m_oPanelImgList.ImageSize = new System.Drawing.Size(140, 70);

			try
			{
				if (m_oPanelImgList.Images.Count == 0)
				{
					m_oPanelImgList.Images.Add("FPA", System.Drawing.Image.FromFile(sImagesPath + "\\FPA-5000-02.png"));
					m_oPanelImgList.Images.Add("FMR", System.Drawing.Image.FromFile(sImagesPath + "\\FMR5000 light.png"));
					m_oPanelImgList.Images.Add("OPC", System.Drawing.Image.FromFile(sImagesPath + "\\OPC-server.png"));
					m_oPanelImgList.Images.Add("FSI", System.Drawing.Image.FromFile(sImagesPath + "\\FSI-server-light.png"));
					m_oPanelImgList.Images.Add("BACnet", System.Drawing.Image.FromFile(sImagesPath + "\\BACnet-server.png"));
					m_oPanelImgList.Images.Add("UGM", System.Drawing.Image.FromFile(sImagesPath + "\\UGM-server.png"));
					m_oPanelImgList.Images.Add("Switch", System.Drawing.Image.FromFile(sImagesPath + "\\Switch-front.png"));
					m_oPanelImgList.Images.Add("Network", System.Drawing.Image.FromFile(sImagesPath + "\\Network--locations-cloud color.png"));
				}
			}
			catch (Exception e)
			{
				// A failure such as a missing image file is reported in an error box, and the list
				// keeps the images added before the failure.
				CMessageBox.Show(e.ToString(), m_oEnv.m_sGeneralCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		public CDrawingElement(IEnvironment oEnv, IConfigurationNode oPanelNode)
		{
			m_oEnv = oEnv;
			m_oPanelNode = oPanelNode;
			m_bIsDirty = false;
			m_bIsVisible = true;
			m_oDisplayFont = new Font("Verdana", 8, FontStyle.Bold);
			m_oDisplayColor = Color.Black;
			m_oOldPropertyList = new ArrayList();
			m_oPorts = new System.Collections.Generic.SortedList<string, CPort>();
			m_oLocation = new Point();
			this.m_bIsCANPortReversed = false;
			this.m_bIsEthPortReversed = false;
			// The snapshot is taken only after the list above is created, and only when a node is
			// present.
			SaveOldProperties();

			if (m_oPanelNode != null)
			{
				// The sub-type read from the property named by resource 70054 drives both the
				// border and the image choice below.
				string sSubType = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(70054), m_oPanelNode);

				// The SWITCH check comes first, so a switch gets a black border of width 4
				// whatever its sub-type. The separate image chain below can still replace the
				// switch image if the sub-type matches one of its values.
				if (m_oPanelNode.GetNodeName() == "SWITCH")
				{
					m_oBorderColour = Color.Black;
					m_fBorderWidth  = 4;
					PanelImage = m_oPanelImgList.Images["Switch"];
				}
				else if ( sSubType == "FPA5000-C" ||
						  sSubType == "FPA5000_RK-C" || 
						  sSubType == "FPA1200_EN-C" || 
						  sSubType == "FPA1100_EN-C" || 
						  sSubType == "FMR_8000" ||
						  sSubType == "AVENAR_8000IP" ||
						  sSubType == "AVENAR_2000IP" ||
						  sSubType == "FPA1100-4")
				{
					// The "-C" sub-types and the FMR_8000 and AVENAR models get a blue border of
					// width 2. Any sub-type matched by none of these branches keeps an empty
					// colour and a width of 0.
					m_oBorderColour = Color.Blue;
					m_fBorderWidth = 2;
					
				}
				else if ( sSubType == "FPA5000" ||
						  sSubType == "FPA5000_RK" ||
						  sSubType == "FPA1200_EN" )
				{
					m_oBorderColour = Color.MediumSeaGreen;
					m_fBorderWidth = 2;
				}
				else if (sSubType == "FSI_SERVER" ||
						 sSubType == "MCP_SERVER"  ||
						 sSubType == "OPC_SERVER"  ||
						 sSubType == PanelNodeType.ServerBacnet.Name)
				{
					m_oBorderColour = Color.Blue;
					m_fBorderWidth = 4;
				}
				
				// Assign the images.
				if (sSubType == "FPA5000-C" ||
					sSubType == "FPA5000" ||
					sSubType == "FPA1200_EN-C" ||
					sSubType == "FPA1200_EN" || 
					sSubType == "FPA1100_EN-C" ||
					sSubType == "AVENAR_8000IP" ||
					sSubType == "AVENAR_2000IP" || 
					sSubType == "FPA1100-4")
				{
					// FPA5000, FPA1200, FPA1100 and both AVENAR sub-types share the FPA image,
					// while the rack variants and FMR_8000 use the FMR image below.
					PanelImage = m_oPanelImgList.Images["FPA"];
				}
				else if (sSubType == "FPA5000_RK-C" ||
						 sSubType == "FPA5000_RK" ||
						 sSubType == "FMR_8000")
				{
					PanelImage = m_oPanelImgList.Images["FMR"];
				}
				else if (sSubType == "FSI_SERVER")
				{
					PanelImage = m_oPanelImgList.Images["FSI"];
				}
				else if (sSubType == "MCP_SERVER")
				{
					PanelImage = m_oPanelImgList.Images["UGM"];
				}
				else if (sSubType == "OPC_SERVER")
				{
					PanelImage = m_oPanelImgList.Images["OPC"];
				}
				else if (sSubType == PanelNodeType.ServerBacnet.Name)
				{
					PanelImage = m_oPanelImgList.Images["BACnet"];
				}
			}
			
			else
			{
				//Set some of the things for the Network element.
				m_oBorderColour = Color.Black;
				// With no node the element stands for the network cloud, with a black border of
				// width 4 and the Network image.
				m_fBorderWidth  = 4;
				PanelImage		= m_oPanelImgList.Images["Network"];
			}
		}

		public void CancelChanges()
		{
			if ( m_oPanelNode != null )
			{
				IConfigurationNode oSpanTreeNode = m_oPanelNode.GetNonVisibleNode("SPANNING_TREE");

				// Only indices present in both the node and the snapshot are restored. Properties
				// added to the node after the snapshot keep their current values.
				for (int i = 0; i < m_oPanelNode.m_iNoOfProperties && i < m_oOldPropertyList.Count; i++)
				{
					// In cases where node-specific properties are added, old properties list will not have them
					if (m_oOldPropertyList[i] != null)
					{
						m_oPanelNode.SetPropertyValue(i, m_oOldPropertyList[i].ToString());
					}
				}

				if ( oSpanTreeNode != null )
				{
					// Spanning tree values are read from the snapshot starting after the node's
					// own properties and written back from index 0 of the spanning tree node.
					for (int i = 0; i < oSpanTreeNode.m_iNoOfProperties && m_oPanelNode.m_iNoOfProperties + i < m_oOldPropertyList.Count; i++)
					{
						// The spanning tree entries sit after the node's own properties in the
						// snapshot. For example, with 10 node properties, spanning tree property 3
						// is read from snapshot index 13.
						int j = m_oPanelNode.m_iNoOfProperties + i;
						if (m_oOldPropertyList[j] != null)
						{
							oSpanTreeNode.SetPropertyValue(i, m_oOldPropertyList[j].ToString());
						}
					}
				}

				// After restoring, the dependency manager from the environment refreshes the
				// node's display name in its linked tree node. If no manager is registered, the
				// name is left as it is.
				CDependencyManager oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);

				if (oDependencyManager !=null)
				{
					oDependencyManager.UpdateDisplayNameOfNode(m_oPanelNode, m_oPanelNode.LinkedTreeNode);
				}
			}
		}

		/// <summary>
		/// Clears and refills the snapshot in the order CancelChanges expects: the node's
		/// properties first, then the SPANNING_TREE child's. With no node, the previous snapshot is
		/// left untouched.
		/// </summary>
		public void SaveOldProperties()
		{
			if ( m_oPanelNode != null )
			{
				m_oOldPropertyList.Clear();

				m_oPanelNode.CopyAllProperties(m_oOldPropertyList, null);
				
				if (m_oPanelNode.GetNonVisibleNode("SPANNING_TREE") != null)
				{
					m_oPanelNode.GetNonVisibleNode("SPANNING_TREE").CopyAllProperties(m_oOldPropertyList, null);
				}
			}
		}

		/// <summary>
		/// Writes nothing to the node, since property setters such as EthSettingsPropValue already
		/// write into it. It only clears the dirty flag and, when asked, makes the current values
		/// the new baseline for CancelChanges.
		/// </summary>
		public void SaveChangesToPanelNode(bool bUpdateOldProperties)
		{
			m_bIsDirty = false;

			if ( bUpdateOldProperties )
			{
				SaveOldProperties();
			}
		}

	}
}
