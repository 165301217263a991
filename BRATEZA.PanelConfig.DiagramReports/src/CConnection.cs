/*
 * Holds one link between two interface buttons, with a name and an interface index, and derives
 * its end points from the buttons' locations. Each point getter recomputes and caches its point
 * while its button is set. If the button is null, the getter returns the last cached point, or (0,
 * 0) if none was ever computed.
 */
using System.Drawing;

namespace BRATEZA.PanelConfig.DiagramReports
{
	public class CConnection
	{
		public CConnection()
		{
		}

		public Point StartPoint
		{
			get
			{
				if (this.m_oConnectedFrom != null)
				{
					// Offsets the button's location by 4 on each axis, so a button at (10, 20)
					// gives a start point of (14, 24).
					this.m_oStartPoint = new Point(this.m_oConnectedFrom.Location.X + 4, this.m_oConnectedFrom.Location.Y + 4);
				}
				return this.m_oStartPoint;
			}
		}

		public Point EndPoint
		{
			get
			{
				if (this.m_oConnectedTo != null)
				{
					this.m_oEndPoint = new Point(this.m_oConnectedTo.Location.X + 4, this.m_oConnectedTo.Location.Y + 4);
				}
				return this.m_oEndPoint;
			}
		}

		public InterfaceIndex ConnectedInterface
		{
			get
			{
				return this.m_iIndex;
			}
			set
			{
				this.m_iIndex = value;
			}
		}

		public string ConnectionName
		{
			get
			{
				return this.m_sConnName;
			}
			set
			{
				this.m_sConnName = value;
			}
		}

		public CInterfaceButton ConnectedFrom
		{
			get
			{
				return this.m_oConnectedFrom;
			}
			set
			{
				this.m_oConnectedFrom = value;
			}
		}

		public CInterfaceButton ConnectedTo
		{
			get
			{
				return this.m_oConnectedTo;
			}
			set
			{
				this.m_oConnectedTo = value;
			}
		}

		private Point m_oStartPoint;

		private Point m_oEndPoint;

		private InterfaceIndex m_iIndex;

		private string m_sConnName;

		private CInterfaceButton m_oConnectedFrom;

		private CInterfaceButton m_oConnectedTo;
	}
}
