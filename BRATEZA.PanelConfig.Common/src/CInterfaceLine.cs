/*
 * Describes one link drawn between two ports: its midpoint, colour, label, font, line number and
 * its visible and deletable flags. When both ports are given, the constructor computes the
 * midpoint from their ConnectedLineLocation values. It also reads the first port's NetInterface
 * node to choose a green CAN label or a blue Ethernet label and to parse the line number. Setting
 * either port later recomputes the midpoint, but not the colour, label or line number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
	public class CInterfaceLine
	{
		private Point m_oMiddleLocation;
		private int m_iConnectedLineNumber;
		private Color m_oDisplayColour;
		private string m_sDisplayText;
		private Font m_oDisplayFont;
		private CPort m_oConnectedToPort1;
		private CPort m_oConnectedToPort2;

		private bool m_bIsDeletable;
		private bool m_bIsVisible;

		private CBasicHelperClass m_oHelperClass;
		private IEnvironment m_oEnv;

		public string DisplayText
		{
			get { return m_sDisplayText; }
			set { m_sDisplayText = value; }
		}

		public Color DisplayColour
		{
			get { return m_oDisplayColour; }
		}

		public Font DisplayFont
		{
			get { return m_oDisplayFont; }
		}

		public bool IsDeletable
		{
			get { return m_bIsDeletable; }
			set { m_bIsDeletable = value; }
		}

		public bool IsVisible
		{
			get { return m_bIsVisible; }
			set { m_bIsVisible = value; }
		}

		public int ConnectedLineNumber
		{
			get { return m_iConnectedLineNumber; }
			set	{ m_iConnectedLineNumber = value; }
		}

		public CPort ConnectedToPort1
		{
			get { return m_oConnectedToPort1; }
			set { m_oConnectedToPort1 = value;
				  // The midpoint is recomputed only once both ports are set, from their locations
				  // at that moment. Integer division truncates, so ports at X 10 and X 15 give X
				  // 12.
				  if (m_oConnectedToPort1 != null && m_oConnectedToPort2 != null)
				  {
					//Calculate the middle point of the link.
					m_oMiddleLocation.X = (m_oConnectedToPort1.ConnectedLineLocation.X + m_oConnectedToPort2.ConnectedLineLocation.X) / 2;
					m_oMiddleLocation.Y = (m_oConnectedToPort1.ConnectedLineLocation.Y + m_oConnectedToPort2.ConnectedLineLocation.Y) / 2;
				  }
				}
		}

		public CPort ConnectedToPort2
		{
			get { return m_oConnectedToPort2; }
			set { m_oConnectedToPort2 = value;
				  if (m_oConnectedToPort1 != null && m_oConnectedToPort2 != null)
				  {
					//Calculate the middle point of the link.
					m_oMiddleLocation.X = (m_oConnectedToPort1.ConnectedLineLocation.X + m_oConnectedToPort2.ConnectedLineLocation.X) / 2;
					m_oMiddleLocation.Y = (m_oConnectedToPort1.ConnectedLineLocation.Y + m_oConnectedToPort2.ConnectedLineLocation.Y) / 2;
				  }
				}
		}
		
		public Point MiddleLocation
		{
			get { return m_oMiddleLocation; }
		}

		public CInterfaceLine(IEnvironment oEnv, CPort oPort1, CPort oPort2)
		{
			m_oEnv = oEnv;
			m_oMiddleLocation = new Point();
			m_oConnectedToPort1 = oPort1;
			m_oConnectedToPort2 = oPort2;
			m_oHelperClass = CBasicHelperClass.Instance;
			m_oDisplayFont = new Font("Verdana", 8, FontStyle.Regular);
			m_bIsDeletable = false;
			m_bIsVisible = true;

			// With a missing port, the midpoint stays at 0,0, the colour stays empty and the label
			// stays null.
			if (m_oConnectedToPort1 != null && m_oConnectedToPort2 != null)
			{
				//Calculate the middle point of the link.
				m_oMiddleLocation.X = (m_oConnectedToPort1.ConnectedLineLocation.X + m_oConnectedToPort2.ConnectedLineLocation.X) / 2;
				m_oMiddleLocation.Y = (m_oConnectedToPort1.ConnectedLineLocation.Y + m_oConnectedToPort2.ConnectedLineLocation.Y) / 2;

				// A NetInterface whose property named by resource 70056 reads "CAN" is drawn green
				// with resource 94500 as its label. Any other value is treated as Ethernet.
				if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(70056), m_oConnectedToPort1.NetInterface) == "CAN")
				{
					m_oDisplayColour = Color.Green;
					m_sDisplayText = m_oEnv.GetResource(94500);
				}
				else
				{
					m_oDisplayColour = Color.Blue;
					IConfigurationNode oChildNode = m_oConnectedToPort1.NetInterface.GetNonVisibleNode("ETHERNET_PARAM");
					// The Ethernet label joins resource 94501 and a second resource with a dash.
					// The second is 94502 when the ETHERNET_PARAM child reports CONNECTED_TO_LINK,
					// and 80450 otherwise.
					if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(91296), oChildNode) == "CONNECTED_TO_LINK")
					{
						m_sDisplayText = String.Format("{0}-{1}", m_oEnv.GetResource(94501), m_oEnv.GetResource(94502));
					}
					else
						m_sDisplayText = String.Format("{0}-{1}", m_oEnv.GetResource(94501), m_oEnv.GetResource(80450));
				}

				// If the property named by resource 70057 does not parse as an integer, TryParse
				// sets the line number to 0.
				int.TryParse(m_oConnectedToPort1.NetInterface.GetPropertyValue(m_oEnv.GetResource(70057)), out m_iConnectedLineNumber);
			}
		}
	}
}
