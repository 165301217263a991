using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.DiagramReports
{
	/// <summary>
	/// The view of the network's topology (opened from the tree controller's context
	/// menu): each panel of the configuration (a network
	/// node with its group/node numbers) as a box, in the order of the tree, linked to the next one
	/// as the network line runs.
	/// </summary>
	public class CNetworkTopologView : CGeneralForm
	{
		private const int BoxWidth = 160;
		private const int BoxHeight = 48;
		private const int Gap = 40;

		private readonly Panel m_oDrawing = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };

		public CNetworkTopologView(IEnvironment oEnv) : base(oEnv)
		{
			Text = oEnv.GetResource(94510);
			Width = 800;
			Height = 500;
			Controls.Add(m_oDrawing);
			m_oDrawing.Paint += (oSender, oArgs) => DrawTopology(oArgs.Graphics);
		}

		/// <summary>
		/// The panels shown: the network nodes of the configuration, in tree order.
		/// </summary>
		public List<IConfigurationNode> Panels
		{
			get
			{
				var oNetworks = new List<IConfigurationNode>();
				foreach (var oRoot in m_oEnv.m_oSubNodes)
				{
					if (oRoot.GetNodeName() == "NETWORK")
					{
						oNetworks.Add(oRoot);
					}
					CBasicHelperClass.Instance.GetAllOfSpecificName(oNetworks, oRoot, "NETWORK", true);
				}
				return oNetworks.Distinct().ToList();
			}
		}

		private void DrawTopology(Graphics oGraphics)
		{
			var oPanels = Panels;
			var iPerRow = System.Math.Max(1, (m_oDrawing.ClientSize.Width - Gap) / (BoxWidth + Gap));
			Rectangle? oPrevious = null;
			for (var i = 0; i < oPanels.Count; i++)
			{
				var oBox = new Rectangle(Gap + (i % iPerRow) * (BoxWidth + Gap), Gap + (i / iPerRow) * (BoxHeight + Gap), BoxWidth, BoxHeight);
				if (oPrevious.HasValue)
				{
					oGraphics.DrawLine(Pens.DarkBlue, oPrevious.Value.Right, oPrevious.Value.Top + BoxHeight / 2, oBox.Left, oBox.Top + BoxHeight / 2);
				}
				oGraphics.FillRectangle(Brushes.LightSteelBlue, oBox);
				oGraphics.DrawRectangle(Pens.Black, oBox);
				var sText = oPanels[i].m_sDisplayName + "\n" + oPanels[i].GetPropertyValue("netGroup") + "." + oPanels[i].GetPropertyValue("netNode");
				oGraphics.DrawString(sText, Font, Brushes.Black, oBox, new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
				oPrevious = oBox;
			}
		}
	}
}
