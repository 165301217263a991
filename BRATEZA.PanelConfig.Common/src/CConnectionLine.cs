/*
 * Models one drawn connection between two ports. From the ports' data it decides whether the link
 * is a server, CAN, Ethernet or untyped line, then picks its colour and label text. It also places
 * a small number box and a type label box around the midpoint of the two ports' line locations.
 * The constructor does this classification once. Afterwards the port setters refresh only the
 * midpoint, while the MiddleLocation setter moves both boxes to follow a new midpoint. Text comes
 * from resource lookups through the environment and from saved values read by the shared helper.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRATEZA.PanelConfig.Common
{
	public class CConnectionLine
	{
		/// <summary>
		/// Midpoint between the two ports' line locations, computed with integer division, so
		/// halves are truncated: X values 100 and 205 give 152.
		/// </summary>
		private Point m_oMiddleLocation;

		private MagicPanelConstants.ConnectionType m_oConnectionType;

		/// <summary>
		/// Parsed from port 1's line number text in the constructor; -1 marks a server line, and a
		/// failed parse leaves 0.
		/// </summary>
		private int m_iConnectedLineNumber;

		private Color m_oDisplayColour;

		private string m_sDisplayText;

		private Font m_oDisplayFont;

		private CPort m_oConnectedToPort1;

		private CPort m_oConnectedToPort2;

		private bool m_bIsDeletable;

		private bool m_bIsVisible;

		/// <summary>
		/// Number box, 32×14, centred horizontally on the midpoint; after construction only its
		/// Location is changed.
		/// </summary>
		private Rectangle m_oConnectedNumLocation;

		/// <summary>
		/// Type label box, 80×16; it is built only for CAN and Ethernet lines.
		/// </summary>
		private Rectangle m_oLineTypeLocation;

		private CBasicHelperClass m_oHelperClass;

		private IEnvironment m_oEnv;

		public Rectangle ConnectedNumberLocation
		{
			get
			{
				return this.m_oConnectedNumLocation;
			}
			set
			{
				this.m_oConnectedNumLocation = value;
			}
		}

		public Rectangle LineTypeLocation
		{
			get
			{
				return this.m_oLineTypeLocation;
			}
			set
			{
				this.m_oLineTypeLocation = value;
			}
		}

		public string DisplayText
		{
			get
			{
				return this.m_sDisplayText;
			}
			set
			{
				this.m_sDisplayText = value;
			}
		}

		public Color DisplayColour
		{
			get
			{
				return this.m_oDisplayColour;
			}
		}

		public Font DisplayFont
		{
			get
			{
				return this.m_oDisplayFont;
			}
		}

		public bool IsDeletable
		{
			get
			{
				return this.m_bIsDeletable;
			}
			set
			{
				this.m_bIsDeletable = value;
			}
		}

		public bool IsVisible
		{
			get
			{
				return this.m_bIsVisible;
			}
			set
			{
				this.m_bIsVisible = value;
			}
		}

		public int ConnectedLineNumber
		{
			get
			{
				return this.m_iConnectedLineNumber;
			}
			set
			{
				// Pushes the same number, as text, into both ports, so both ports must be set
				// before this is assigned.
				this.m_iConnectedLineNumber = value;
				this.ConnectedToPort1.ConnectedLineNum = value.ToString();
				this.ConnectedToPort2.ConnectedLineNum = value.ToString();
			}
		}

		public CPort ConnectedToPort1
		{
			get
			{
				return this.m_oConnectedToPort1;
			}
			set
			{
				this.m_oConnectedToPort1 = value;
				// The midpoint is recomputed only once both ports are present, and the field is
				// written directly, so the number and label boxes stay where they were until
				// MiddleLocation is assigned.
				if (this.m_oConnectedToPort1 != null && this.m_oConnectedToPort2 != null)
				{
					this.m_oMiddleLocation.X = (this.m_oConnectedToPort1.ConnectedLineLocation.X + this.m_oConnectedToPort2.ConnectedLineLocation.X) / 2;
					this.m_oMiddleLocation.Y = (this.m_oConnectedToPort1.ConnectedLineLocation.Y + this.m_oConnectedToPort2.ConnectedLineLocation.Y) / 2;
				}
			}
		}

		public CPort ConnectedToPort2
		{
			get
			{
				return this.m_oConnectedToPort2;
			}
			set
			{
				this.m_oConnectedToPort2 = value;
				// Same midpoint refresh as for port 1, so the two ports can be replaced in either
				// order.
				if (this.m_oConnectedToPort1 != null && this.m_oConnectedToPort2 != null)
				{
					this.m_oMiddleLocation.X = (this.m_oConnectedToPort1.ConnectedLineLocation.X + this.m_oConnectedToPort2.ConnectedLineLocation.X) / 2;
					this.m_oMiddleLocation.Y = (this.m_oConnectedToPort1.ConnectedLineLocation.Y + this.m_oConnectedToPort2.ConnectedLineLocation.Y) / 2;
				}
			}
		}

		public Point MiddleLocation
		{
			get
			{
				return this.m_oMiddleLocation;
			}
			set
			{
				this.m_oMiddleLocation = value;
				// Equal X values mean a vertical line, and the number box then sits 5 px above the
				// midpoint instead of 10. The rectangle is a field, so setting its Location
				// changes it in place and keeps its size.
				if (this.m_oConnectedToPort1.ConnectedLineLocation.X == this.m_oConnectedToPort2.ConnectedLineLocation.X)
				{
					this.m_oConnectedNumLocation.Location = new Point(this.MiddleLocation.X - 16, this.MiddleLocation.Y - 5);
				}
				else
				{
					this.m_oConnectedNumLocation.Location = new Point(this.MiddleLocation.X - 16, this.MiddleLocation.Y - 10);
				}
				// Lines of type None or Server have no label box, so it stays where it was.
				if (this.m_oConnectionType == MagicPanelConstants.ConnectionType.Ethernet)
				{
					// The label follows the number box that was just moved, so this step must come
					// after it: for a number box at (84, 40), an Ethernet label lands at (64, 60).
					this.m_oLineTypeLocation.Location = new Point(this.m_oConnectedNumLocation.Location.X - 20, this.m_oConnectedNumLocation.Location.Y + 20);
				}
				else if (this.m_oConnectionType == MagicPanelConstants.ConnectionType.CAN)
				{
					this.m_oLineTypeLocation.Location = new Point(this.m_oConnectedNumLocation.Location.X - 25, this.m_oConnectedNumLocation.Location.Y + 20);
				}
			}
		}

		public MagicPanelConstants.ConnectionType ConnectionType
		{
			get
			{
				return this.m_oConnectionType;
			}
		}

		public CConnectionLine(IEnvironment oEnv, CPort oPort1, CPort oPort2)
		{
			this.m_oEnv = oEnv;
			this.m_oConnectedToPort1 = oPort1;
			this.m_oConnectedToPort2 = oPort2;
			// Starts at (0, 0); a server line never computes a midpoint, so it stays there.
			this.m_oMiddleLocation = default(Point);
			this.m_oConnectionType = MagicPanelConstants.ConnectionType.None;
			this.m_oHelperClass = CBasicHelperClass.Instance;
			// Each line creates its own font instance.
			this.m_oDisplayFont = new Font("Verdana", 8f, FontStyle.Regular);
			this.m_bIsDeletable = false;
			this.m_bIsVisible = true;
			if (this.m_oConnectedToPort1 != null && this.m_oConnectedToPort2 != null)
			{
				// A server line is recognised only by port 2's line number text; it gets no
				// display text and no boxes.
				if (oPort2.ConnectedLineNum == "ServerLine")
				{
					this.m_oConnectionType = MagicPanelConstants.ConnectionType.Server;
					this.m_oDisplayColour = Color.Brown;
					this.m_iConnectedLineNumber = -1;
				}
				else
				{
					this.m_oMiddleLocation.X = (this.m_oConnectedToPort1.ConnectedLineLocation.X + this.m_oConnectedToPort2.ConnectedLineLocation.X) / 2;
					this.m_oMiddleLocation.Y = (this.m_oConnectedToPort1.ConnectedLineLocation.Y + this.m_oConnectedToPort2.ConnectedLineLocation.Y) / 2;
					// Without a net interface on port 1, the type stays None and the colour, text,
					// number and boxes keep their defaults.
					if (this.m_oConnectedToPort1.NetInterface != null)
					{
						// A CAN interface gives the CAN type, with green colour
						// and its own label.
						if (this.m_oHelperClass.GetSaveValue(this.m_oEnv.GetResource(70056), this.m_oConnectedToPort1.NetInterface) == "CAN")
						{
							this.m_oConnectionType = MagicPanelConstants.ConnectionType.CAN;
							this.m_oDisplayColour = Color.MediumSeaGreen;
							this.m_sDisplayText = this.m_oEnv.GetResource(94500);
						}
						else
						{
							this.m_oConnectionType = MagicPanelConstants.ConnectionType.Ethernet;
							this.m_oDisplayColour = Color.Blue;
							IConfigurationNode nonVisibleNode = this.m_oConnectedToPort1.NetInterface.GetNonVisibleNode("ETHERNET_PARAM");
							// The saved value is read from the ETHERNET_PARAM child when one
							// exists, otherwise from the interface itself; either way,
							// CONNECTED_TO_LINK selects which second resource follows the dash.
							if (nonVisibleNode != null)
							{
								if (this.m_oHelperClass.GetSaveValue(this.m_oEnv.GetResource(91296), nonVisibleNode) == "CONNECTED_TO_LINK")
								{
									this.m_sDisplayText = string.Format("{0}-{1}", this.m_oEnv.GetResource(94501), this.m_oEnv.GetResource(94502));
								}
								else
								{
									this.m_sDisplayText = string.Format("{0}-{1}", this.m_oEnv.GetResource(94501), this.m_oEnv.GetResource(80450));
								}
							}
							else if (this.m_oHelperClass.GetSaveValue(this.m_oEnv.GetResource(91296), this.m_oConnectedToPort1.NetInterface) == "CONNECTED_TO_LINK")
							{
								this.m_sDisplayText = string.Format("{0}-{1}", this.m_oEnv.GetResource(94501), this.m_oEnv.GetResource(94502));
							}
							else
							{
								this.m_sDisplayText = string.Format("{0}-{1}", this.m_oEnv.GetResource(94501), this.m_oEnv.GetResource(80450));
							}
						}
						// On a failed parse, TryParse writes 0 into the field.
						int.TryParse(this.m_oConnectedToPort1.ConnectedLineNum, out this.m_iConnectedLineNumber);
						// A midpoint of (150, 50) on a vertical line gives a number box at (134,
						// 45); on any other line it goes to (134, 40).
						if (this.m_oConnectedToPort1.ConnectedLineLocation.X == this.m_oConnectedToPort2.ConnectedLineLocation.X)
						{
							this.m_oConnectedNumLocation = new Rectangle(this.MiddleLocation.X - 16, this.MiddleLocation.Y - 5, 32, 14);
						}
						else
						{
							this.m_oConnectedNumLocation = new Rectangle(this.MiddleLocation.X - 16, this.MiddleLocation.Y - 10, 32, 14);
						}
						if (this.m_oConnectionType == MagicPanelConstants.ConnectionType.Ethernet)
						{
							// The label box is 80×16, 20 px below the number box. It is shifted 20
							// px left for Ethernet and 25 px left for CAN.
							this.m_oLineTypeLocation = new Rectangle(this.m_oConnectedNumLocation.Location.X - 20, this.m_oConnectedNumLocation.Location.Y + 20, 80, 16);
						}
						else if (this.m_oConnectionType == MagicPanelConstants.ConnectionType.CAN)
						{
							this.m_oLineTypeLocation = new Rectangle(this.m_oConnectedNumLocation.Location.X - 25, this.m_oConnectedNumLocation.Location.Y + 20, 80, 16);
						}
					}
				}
			}
		}
	}
}
