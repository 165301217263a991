/*
 * An IP address entry control built from four numeric text boxes inside a bordered panel, with dot
 * labels between them. Keystroke filters let only digits and editing keys through. Each box's
 * TextChanged handler rewrites its text through ValidateTextValues to an integer of at most 255,
 * then calls the single handler held in m_oIPAddressTextChanged. The string property m_sIPAddress
 * is the hub: its getter joins the four boxes with dots, its setter splits a string back into
 * them, and the IPAddress, ping, host name and loopback properties all start from that joined
 * string. Right, Return and Left move focus between boxes at the ends of the text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace AppResources
{
	/// <summary>
	/// Sizes, positions, fonts, captions and max lengths of the child controls come from the
	/// resource file keyed by control name, so layout changes belong there rather than in code.
	/// </summary>
	public class CIPAddressTextBox : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel m_oPnlContainer;
		/// <summary>
		/// Written by both accessors of m_sIPAddress, but the getter rebuilds it from the boxes on
		/// every read, so it only mirrors the last read or write.
		/// </summary>
		private string sipAddress="0.0.0.0";
		/// <summary>
		/// Refreshed on every read of m_oIPAddress; nothing else reads it.
		/// </summary>
		private IPAddress oIPAddress;
		
		// all the internal controls
		private System.Windows.Forms.TextBox m_otxt_Octet1;
		private System.Windows.Forms.TextBox m_otxt_Octet2;
		private System.Windows.Forms.TextBox m_otxt_Octet3;
		private System.Windows.Forms.TextBox m_otxt_Octet4;
		
		// the event raised when the control changed
		private System.EventHandler m_oIPAddressTextChanged;

		private System.Windows.Forms.Label m_olbl_lblDot3;
		private System.Windows.Forms.Label m_olbl_lblDot2;
		private System.Windows.Forms.Label m_olbl_lblDot1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		
		#region Constructors
	
		/// <summary>
		/// InitializeComponent creates the boxes and wires their handlers, and every property reads
		/// those boxes.
		/// </summary>
		public CIPAddressTextBox()
		{
			m_oIPAddressTextChanged = null;			
			InitializeComponent();			
		}
		#endregion
		#region public properites		
		
		/// <summary>
		/// A plain delegate property rather than an event, so assigning it replaces any handler
		/// already set instead of adding to it.
		/// </summary>
		public EventHandler IPAddressTextChanged
		{
			get
			{
				return m_oIPAddressTextChanged;
			}
			set
			{
				m_oIPAddressTextChanged = value;
			}
		}

		[Browsable(false)]
		public string m_sIPAddress
		{
			get
			{
				// compose the IP Address in the correct form. Default is "0.0.0.0"				
				sipAddress = m_otxt_Octet1.Text  + "." +  m_otxt_Octet2.Text + "." +  m_otxt_Octet3.Text+ "." +  m_otxt_Octet4.Text;
				// With all four boxes empty this yields "...", which m_oIPAddress treats as the
				// unset address.
				return sipAddress;
			}
			set
			{
				// update the internal variable
				sipAddress = value;
				// disable the context menu
				m_otxt_Octet1.ContextMenu = m_osDummy;
				// The shared empty menu replaces each box's built-in edit menu, removing its Paste
				// command; the boxes keep the built-in menu until this setter first runs.
				m_otxt_Octet2.ContextMenu = m_osDummy;
				m_otxt_Octet3.ContextMenu = m_osDummy;
				m_otxt_Octet4.ContextMenu = m_osDummy;
				// Each box assignment inside raises that box's TextChanged handler, so every
				// changed part is normalized and the listener is called for it. A null value fails
				// at the Split call.
				UpdateTextBoxes(sipAddress);
			}
		}

		public bool IsValid
		{
			get
			{
				// True when all four parts are empty or all four are filled, and false only for a
				// partial entry. Octet ranges are not checked here.
				bool b = true;
				bool bIsEmpty = false;
				bool bAnyWrite = false;

				string firstOctet = m_otxt_Octet1.Text.Trim();
				string secondOctet = m_otxt_Octet2.Text.Trim();
				string thirdOctet = m_otxt_Octet3.Text.Trim();
				string forthOctet = m_otxt_Octet4.Text.Trim();

				if ( firstOctet == "" || secondOctet == "" || thirdOctet == "" || forthOctet == ""  )
				{
					bIsEmpty = true;
				}
				if ( firstOctet != "" || secondOctet != "" || thirdOctet != "" || forthOctet != ""  )
				{
					bAnyWrite = true;
				}

				// For "10", "", "", "1" both flags are set and the result is false; for four empty
				// boxes only bIsEmpty is set and the result stays true.
				if ( bIsEmpty && bAnyWrite )
				{
					b = false;
				}

				return b;
			}
		}


		[Browsable(false)]
		public IPAddress m_oIPAddress
		{
			get
			{
				// convert in to the object; all four parts empty gives the default "0.0.0.0"
				string sAddress = m_sIPAddress;
				if (sAddress == "...")
				{
					oIPAddress = IPAddress.Any;
				}
				else
				{
					oIPAddress = IPAddress.Parse(sAddress);
				}
				return oIPAddress;
			}
		}

		/// <summary>
		/// Passes the joined dotted string, not the parsed IPAddress.
		/// </summary>
		public bool m_bPing
		{
			get
			{
				// use the ping implementation
				return CPingImplementation.Ping(m_sIPAddress);
			}
		}

		/// <summary>
		/// Reverse DNS lookup of the parsed address; it waits for the resolver, and any exception
		/// from parsing or resolving reaches the caller.
		/// </summary>
		public string m_sHostName
		{
			get
			{
				// return the host name
				return Dns.GetHostByAddress(m_oIPAddress).HostName;
			}

		}

		public bool m_bLoopBack
		{
			get
			{
				return IPAddress.IsLoopback(m_oIPAddress);
			}

		}		
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Generated code for the Form
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CIPAddressTextBox));
			this.m_oPnlContainer = new System.Windows.Forms.Panel();
			this.m_olbl_lblDot3 = new System.Windows.Forms.Label();
			this.m_olbl_lblDot2 = new System.Windows.Forms.Label();
			this.m_olbl_lblDot1 = new System.Windows.Forms.Label();
			this.m_otxt_Octet4 = new System.Windows.Forms.TextBox();
			this.m_otxt_Octet3 = new System.Windows.Forms.TextBox();
			this.m_otxt_Octet2 = new System.Windows.Forms.TextBox();
			this.m_otxt_Octet1 = new System.Windows.Forms.TextBox();
			this.m_oPnlContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_oPnlContainer
			// 
			this.m_oPnlContainer.AccessibleDescription = resources.GetString("m_oPnlContainer.AccessibleDescription");
			this.m_oPnlContainer.AccessibleName = resources.GetString("m_oPnlContainer.AccessibleName");
			this.m_oPnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_oPnlContainer.Anchor")));
			this.m_oPnlContainer.AutoScroll = ((bool)(resources.GetObject("m_oPnlContainer.AutoScroll")));
			this.m_oPnlContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_oPnlContainer.AutoScrollMargin")));
			this.m_oPnlContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_oPnlContainer.AutoScrollMinSize")));
			this.m_oPnlContainer.BackColor = System.Drawing.Color.White;
			this.m_oPnlContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_oPnlContainer.BackgroundImage")));
			this.m_oPnlContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_oPnlContainer.Controls.Add(this.m_olbl_lblDot3);
			this.m_oPnlContainer.Controls.Add(this.m_olbl_lblDot2);
			this.m_oPnlContainer.Controls.Add(this.m_olbl_lblDot1);
			this.m_oPnlContainer.Controls.Add(this.m_otxt_Octet4);
			this.m_oPnlContainer.Controls.Add(this.m_otxt_Octet3);
			this.m_oPnlContainer.Controls.Add(this.m_otxt_Octet2);
			this.m_oPnlContainer.Controls.Add(this.m_otxt_Octet1);
			this.m_oPnlContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_oPnlContainer.Dock")));
			this.m_oPnlContainer.Enabled = ((bool)(resources.GetObject("m_oPnlContainer.Enabled")));
			this.m_oPnlContainer.Font = ((System.Drawing.Font)(resources.GetObject("m_oPnlContainer.Font")));
			this.m_oPnlContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_oPnlContainer.ImeMode")));
			this.m_oPnlContainer.Location = ((System.Drawing.Point)(resources.GetObject("m_oPnlContainer.Location")));
			this.m_oPnlContainer.Name = "m_oPnlContainer";
			this.m_oPnlContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_oPnlContainer.RightToLeft")));
			this.m_oPnlContainer.Size = ((System.Drawing.Size)(resources.GetObject("m_oPnlContainer.Size")));
			this.m_oPnlContainer.TabIndex = ((int)(resources.GetObject("m_oPnlContainer.TabIndex")));
			this.m_oPnlContainer.Text = resources.GetString("m_oPnlContainer.Text");
			this.m_oPnlContainer.Visible = ((bool)(resources.GetObject("m_oPnlContainer.Visible")));
			// 
			// m_olbl_lblDot3
			// 
			this.m_olbl_lblDot3.AccessibleDescription = resources.GetString("m_olbl_lblDot3.AccessibleDescription");
			this.m_olbl_lblDot3.AccessibleName = resources.GetString("m_olbl_lblDot3.AccessibleName");
			this.m_olbl_lblDot3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_lblDot3.Anchor")));
			this.m_olbl_lblDot3.AutoSize = ((bool)(resources.GetObject("m_olbl_lblDot3.AutoSize")));
			this.m_olbl_lblDot3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_lblDot3.Dock")));
			this.m_olbl_lblDot3.Enabled = ((bool)(resources.GetObject("m_olbl_lblDot3.Enabled")));
			this.m_olbl_lblDot3.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_lblDot3.Font")));
			this.m_olbl_lblDot3.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_lblDot3.Image")));
			this.m_olbl_lblDot3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_lblDot3.ImageAlign")));
			this.m_olbl_lblDot3.ImageIndex = ((int)(resources.GetObject("m_olbl_lblDot3.ImageIndex")));
			this.m_olbl_lblDot3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_lblDot3.ImeMode")));
			this.m_olbl_lblDot3.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_lblDot3.Location")));
			this.m_olbl_lblDot3.Name = "m_olbl_lblDot3";
			this.m_olbl_lblDot3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_lblDot3.RightToLeft")));
			this.m_olbl_lblDot3.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_lblDot3.Size")));
			this.m_olbl_lblDot3.TabIndex = ((int)(resources.GetObject("m_olbl_lblDot3.TabIndex")));
			this.m_olbl_lblDot3.Text = resources.GetString("m_olbl_lblDot3.Text");
			this.m_olbl_lblDot3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_lblDot3.TextAlign")));
			this.m_olbl_lblDot3.Visible = ((bool)(resources.GetObject("m_olbl_lblDot3.Visible")));
			// 
			// m_olbl_lblDot2
			// 
			this.m_olbl_lblDot2.AccessibleDescription = resources.GetString("m_olbl_lblDot2.AccessibleDescription");
			this.m_olbl_lblDot2.AccessibleName = resources.GetString("m_olbl_lblDot2.AccessibleName");
			this.m_olbl_lblDot2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_lblDot2.Anchor")));
			this.m_olbl_lblDot2.AutoSize = ((bool)(resources.GetObject("m_olbl_lblDot2.AutoSize")));
			this.m_olbl_lblDot2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_lblDot2.Dock")));
			this.m_olbl_lblDot2.Enabled = ((bool)(resources.GetObject("m_olbl_lblDot2.Enabled")));
			this.m_olbl_lblDot2.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_lblDot2.Font")));
			this.m_olbl_lblDot2.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_lblDot2.Image")));
			this.m_olbl_lblDot2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_lblDot2.ImageAlign")));
			this.m_olbl_lblDot2.ImageIndex = ((int)(resources.GetObject("m_olbl_lblDot2.ImageIndex")));
			this.m_olbl_lblDot2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_lblDot2.ImeMode")));
			this.m_olbl_lblDot2.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_lblDot2.Location")));
			this.m_olbl_lblDot2.Name = "m_olbl_lblDot2";
			this.m_olbl_lblDot2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_lblDot2.RightToLeft")));
			this.m_olbl_lblDot2.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_lblDot2.Size")));
			this.m_olbl_lblDot2.TabIndex = ((int)(resources.GetObject("m_olbl_lblDot2.TabIndex")));
			this.m_olbl_lblDot2.Text = resources.GetString("m_olbl_lblDot2.Text");
			this.m_olbl_lblDot2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_lblDot2.TextAlign")));
			this.m_olbl_lblDot2.Visible = ((bool)(resources.GetObject("m_olbl_lblDot2.Visible")));
			// 
			// m_olbl_lblDot1
			// 
			this.m_olbl_lblDot1.AccessibleDescription = resources.GetString("m_olbl_lblDot1.AccessibleDescription");
			this.m_olbl_lblDot1.AccessibleName = resources.GetString("m_olbl_lblDot1.AccessibleName");
			this.m_olbl_lblDot1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_olbl_lblDot1.Anchor")));
			this.m_olbl_lblDot1.AutoSize = ((bool)(resources.GetObject("m_olbl_lblDot1.AutoSize")));
			this.m_olbl_lblDot1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_olbl_lblDot1.Dock")));
			this.m_olbl_lblDot1.Enabled = ((bool)(resources.GetObject("m_olbl_lblDot1.Enabled")));
			this.m_olbl_lblDot1.Font = ((System.Drawing.Font)(resources.GetObject("m_olbl_lblDot1.Font")));
			this.m_olbl_lblDot1.Image = ((System.Drawing.Image)(resources.GetObject("m_olbl_lblDot1.Image")));
			this.m_olbl_lblDot1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_lblDot1.ImageAlign")));
			this.m_olbl_lblDot1.ImageIndex = ((int)(resources.GetObject("m_olbl_lblDot1.ImageIndex")));
			this.m_olbl_lblDot1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_olbl_lblDot1.ImeMode")));
			this.m_olbl_lblDot1.Location = ((System.Drawing.Point)(resources.GetObject("m_olbl_lblDot1.Location")));
			this.m_olbl_lblDot1.Name = "m_olbl_lblDot1";
			this.m_olbl_lblDot1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_olbl_lblDot1.RightToLeft")));
			this.m_olbl_lblDot1.Size = ((System.Drawing.Size)(resources.GetObject("m_olbl_lblDot1.Size")));
			this.m_olbl_lblDot1.TabIndex = ((int)(resources.GetObject("m_olbl_lblDot1.TabIndex")));
			this.m_olbl_lblDot1.Text = resources.GetString("m_olbl_lblDot1.Text");
			this.m_olbl_lblDot1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_olbl_lblDot1.TextAlign")));
			this.m_olbl_lblDot1.Visible = ((bool)(resources.GetObject("m_olbl_lblDot1.Visible")));
			// 
			// m_otxt_Octet4
			// 
			this.m_otxt_Octet4.AccessibleDescription = resources.GetString("m_otxt_Octet4.AccessibleDescription");
			this.m_otxt_Octet4.AccessibleName = resources.GetString("m_otxt_Octet4.AccessibleName");
			this.m_otxt_Octet4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Octet4.Anchor")));
			this.m_otxt_Octet4.AutoSize = ((bool)(resources.GetObject("m_otxt_Octet4.AutoSize")));
			this.m_otxt_Octet4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Octet4.BackgroundImage")));
			this.m_otxt_Octet4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_otxt_Octet4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Octet4.Dock")));
			this.m_otxt_Octet4.Enabled = ((bool)(resources.GetObject("m_otxt_Octet4.Enabled")));
			this.m_otxt_Octet4.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Octet4.Font")));
			this.m_otxt_Octet4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Octet4.ImeMode")));
			this.m_otxt_Octet4.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Octet4.Location")));
			this.m_otxt_Octet4.MaxLength = ((int)(resources.GetObject("m_otxt_Octet4.MaxLength")));
			this.m_otxt_Octet4.Multiline = ((bool)(resources.GetObject("m_otxt_Octet4.Multiline")));
			this.m_otxt_Octet4.Name = "m_otxt_Octet4";
			this.m_otxt_Octet4.PasswordChar = ((char)(resources.GetObject("m_otxt_Octet4.PasswordChar")));
			this.m_otxt_Octet4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Octet4.RightToLeft")));
			this.m_otxt_Octet4.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Octet4.ScrollBars")));
			this.m_otxt_Octet4.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Octet4.Size")));
			this.m_otxt_Octet4.TabIndex = ((int)(resources.GetObject("m_otxt_Octet4.TabIndex")));
			this.m_otxt_Octet4.Text = resources.GetString("m_otxt_Octet4.Text");
			this.m_otxt_Octet4.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Octet4.TextAlign")));
			this.m_otxt_Octet4.Visible = ((bool)(resources.GetObject("m_otxt_Octet4.Visible")));
			this.m_otxt_Octet4.WordWrap = ((bool)(resources.GetObject("m_otxt_Octet4.WordWrap")));
			this.m_otxt_Octet4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_otxt_Octet4_KeyDown);
			this.m_otxt_Octet4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxt_Octet4_KeyPress);
			this.m_otxt_Octet4.TextChanged += new System.EventHandler(this.m_otxt_Octet4_TextChanged);
			this.m_otxt_Octet4.Enter += new System.EventHandler(this.OnEnter);
			// 
			// m_otxt_Octet3
			// 
			this.m_otxt_Octet3.AccessibleDescription = resources.GetString("m_otxt_Octet3.AccessibleDescription");
			this.m_otxt_Octet3.AccessibleName = resources.GetString("m_otxt_Octet3.AccessibleName");
			this.m_otxt_Octet3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Octet3.Anchor")));
			this.m_otxt_Octet3.AutoSize = ((bool)(resources.GetObject("m_otxt_Octet3.AutoSize")));
			this.m_otxt_Octet3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Octet3.BackgroundImage")));
			this.m_otxt_Octet3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_otxt_Octet3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Octet3.Dock")));
			this.m_otxt_Octet3.Enabled = ((bool)(resources.GetObject("m_otxt_Octet3.Enabled")));
			this.m_otxt_Octet3.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Octet3.Font")));
			this.m_otxt_Octet3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Octet3.ImeMode")));
			this.m_otxt_Octet3.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Octet3.Location")));
			this.m_otxt_Octet3.MaxLength = ((int)(resources.GetObject("m_otxt_Octet3.MaxLength")));
			this.m_otxt_Octet3.Multiline = ((bool)(resources.GetObject("m_otxt_Octet3.Multiline")));
			this.m_otxt_Octet3.Name = "m_otxt_Octet3";
			this.m_otxt_Octet3.PasswordChar = ((char)(resources.GetObject("m_otxt_Octet3.PasswordChar")));
			this.m_otxt_Octet3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Octet3.RightToLeft")));
			this.m_otxt_Octet3.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Octet3.ScrollBars")));
			this.m_otxt_Octet3.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Octet3.Size")));
			this.m_otxt_Octet3.TabIndex = ((int)(resources.GetObject("m_otxt_Octet3.TabIndex")));
			this.m_otxt_Octet3.Text = resources.GetString("m_otxt_Octet3.Text");
			this.m_otxt_Octet3.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Octet3.TextAlign")));
			this.m_otxt_Octet3.Visible = ((bool)(resources.GetObject("m_otxt_Octet3.Visible")));
			this.m_otxt_Octet3.WordWrap = ((bool)(resources.GetObject("m_otxt_Octet3.WordWrap")));
			this.m_otxt_Octet3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_otxt_Octet3_KeyDown);
			this.m_otxt_Octet3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxt_Octet3_KeyPress);
			this.m_otxt_Octet3.TextChanged += new System.EventHandler(this.m_otxt_Octet3_TextChanged);
			this.m_otxt_Octet3.Enter += new System.EventHandler(this.OnEnter);
			// 
			// m_otxt_Octet2
			// 
			this.m_otxt_Octet2.AccessibleDescription = resources.GetString("m_otxt_Octet2.AccessibleDescription");
			this.m_otxt_Octet2.AccessibleName = resources.GetString("m_otxt_Octet2.AccessibleName");
			this.m_otxt_Octet2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Octet2.Anchor")));
			this.m_otxt_Octet2.AutoSize = ((bool)(resources.GetObject("m_otxt_Octet2.AutoSize")));
			this.m_otxt_Octet2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Octet2.BackgroundImage")));
			this.m_otxt_Octet2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_otxt_Octet2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Octet2.Dock")));
			this.m_otxt_Octet2.Enabled = ((bool)(resources.GetObject("m_otxt_Octet2.Enabled")));
			this.m_otxt_Octet2.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Octet2.Font")));
			this.m_otxt_Octet2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Octet2.ImeMode")));
			this.m_otxt_Octet2.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Octet2.Location")));
			this.m_otxt_Octet2.MaxLength = ((int)(resources.GetObject("m_otxt_Octet2.MaxLength")));
			this.m_otxt_Octet2.Multiline = ((bool)(resources.GetObject("m_otxt_Octet2.Multiline")));
			this.m_otxt_Octet2.Name = "m_otxt_Octet2";
			this.m_otxt_Octet2.PasswordChar = ((char)(resources.GetObject("m_otxt_Octet2.PasswordChar")));
			this.m_otxt_Octet2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Octet2.RightToLeft")));
			this.m_otxt_Octet2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Octet2.ScrollBars")));
			this.m_otxt_Octet2.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Octet2.Size")));
			this.m_otxt_Octet2.TabIndex = ((int)(resources.GetObject("m_otxt_Octet2.TabIndex")));
			this.m_otxt_Octet2.Text = resources.GetString("m_otxt_Octet2.Text");
			this.m_otxt_Octet2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Octet2.TextAlign")));
			this.m_otxt_Octet2.Visible = ((bool)(resources.GetObject("m_otxt_Octet2.Visible")));
			this.m_otxt_Octet2.WordWrap = ((bool)(resources.GetObject("m_otxt_Octet2.WordWrap")));
			this.m_otxt_Octet2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_otxt_Octet2_KeyDown);
			this.m_otxt_Octet2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxt_Octet2_KeyPress);
			this.m_otxt_Octet2.TextChanged += new System.EventHandler(this.m_otxt_Octet2_TextChanged);
			this.m_otxt_Octet2.Enter += new System.EventHandler(this.OnEnter);
			// 
			// m_otxt_Octet1
			// 
			this.m_otxt_Octet1.AccessibleDescription = resources.GetString("m_otxt_Octet1.AccessibleDescription");
			this.m_otxt_Octet1.AccessibleName = resources.GetString("m_otxt_Octet1.AccessibleName");
			this.m_otxt_Octet1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_otxt_Octet1.Anchor")));
			this.m_otxt_Octet1.AutoSize = ((bool)(resources.GetObject("m_otxt_Octet1.AutoSize")));
			this.m_otxt_Octet1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_otxt_Octet1.BackgroundImage")));
			this.m_otxt_Octet1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_otxt_Octet1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_otxt_Octet1.Dock")));
			this.m_otxt_Octet1.Enabled = ((bool)(resources.GetObject("m_otxt_Octet1.Enabled")));
			this.m_otxt_Octet1.Font = ((System.Drawing.Font)(resources.GetObject("m_otxt_Octet1.Font")));
			this.m_otxt_Octet1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_otxt_Octet1.ImeMode")));
			this.m_otxt_Octet1.Location = ((System.Drawing.Point)(resources.GetObject("m_otxt_Octet1.Location")));
			this.m_otxt_Octet1.MaxLength = ((int)(resources.GetObject("m_otxt_Octet1.MaxLength")));
			this.m_otxt_Octet1.Multiline = ((bool)(resources.GetObject("m_otxt_Octet1.Multiline")));
			this.m_otxt_Octet1.Name = "m_otxt_Octet1";
			this.m_otxt_Octet1.PasswordChar = ((char)(resources.GetObject("m_otxt_Octet1.PasswordChar")));
			this.m_otxt_Octet1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_otxt_Octet1.RightToLeft")));
			this.m_otxt_Octet1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("m_otxt_Octet1.ScrollBars")));
			this.m_otxt_Octet1.Size = ((System.Drawing.Size)(resources.GetObject("m_otxt_Octet1.Size")));
			this.m_otxt_Octet1.TabIndex = ((int)(resources.GetObject("m_otxt_Octet1.TabIndex")));
			this.m_otxt_Octet1.Text = resources.GetString("m_otxt_Octet1.Text");
			this.m_otxt_Octet1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("m_otxt_Octet1.TextAlign")));
			this.m_otxt_Octet1.Visible = ((bool)(resources.GetObject("m_otxt_Octet1.Visible")));
			this.m_otxt_Octet1.WordWrap = ((bool)(resources.GetObject("m_otxt_Octet1.WordWrap")));
			this.m_otxt_Octet1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_otxt_Octet1_KeyDown);
			this.m_otxt_Octet1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxt_Octet1_KeyPress);
			this.m_otxt_Octet1.TextChanged += new System.EventHandler(this.m_otxt_Octet1_TextChanged);
			this.m_otxt_Octet1.Enter += new System.EventHandler(this.OnEnter);
			// 
			// CIPAddressTextBox
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.m_oPnlContainer);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "CIPAddressTextBox";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.m_oPnlContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		#region window events handler
		private void m_otxt_Octet1_TextChanged(object sender, System.EventArgs e)
		{
			string newValue;
			// Writes the normalized value back into the box before notifying listeners, so
			// handlers read the clamped text. This also runs for text set through m_sIPAddress.
			if (m_otxt_Octet1.Text != "")
			{
				// Assigning a different text raises this handler again. That second pass computes
				// the same text, so the rewriting settles after one extra call.
				newValue = ValidateTextValues(m_otxt_Octet1.Text);
				m_otxt_Octet1.Text = newValue;
			}
			else
			{
				m_otxt_Octet1.Text = "";                
			}

			// The sender passed on is this control, not the inner box, so listeners cannot tell
			// which part changed.
			if (m_oIPAddressTextChanged != null)
			{
				this.m_oIPAddressTextChanged(this, e);				
			}

		}

		/// <summary>
		/// Same normalize-then-notify sequence as the first box, applied to the second.
		/// </summary>
		private void m_otxt_Octet2_TextChanged(object sender, System.EventArgs e)
		{
			string newValue;
			if (m_otxt_Octet2.Text != "")
			{
				newValue = ValidateTextValues(m_otxt_Octet2.Text);
				m_otxt_Octet2.Text = newValue;
			}
			else
			{
				m_otxt_Octet2.Text = "";                
			}

			if (m_oIPAddressTextChanged != null)
			{
				this.m_oIPAddressTextChanged(this, e);				
			}
		}

		/// <summary>
		/// Same normalize-then-notify sequence, applied to the third box.
		/// </summary>
		private void m_otxt_Octet3_TextChanged(object sender, System.EventArgs e)
		{
			string newValue;
			if (m_otxt_Octet3.Text != "")
			{
				newValue = ValidateTextValues(m_otxt_Octet3.Text);
				m_otxt_Octet3.Text = newValue;
			}
			else
			{
				m_otxt_Octet3.Text = "";                
			}

			if (m_oIPAddressTextChanged != null)
			{
				this.m_oIPAddressTextChanged(this, e);				
			}
		}

		/// <summary>
		/// Same normalize-then-notify sequence, applied to the fourth box.
		/// </summary>
		private void m_otxt_Octet4_TextChanged(object sender, System.EventArgs e)
		{
			string newValue;

			if (m_otxt_Octet4.Text != "")
			{
				newValue = ValidateTextValues(m_otxt_Octet4.Text);
				m_otxt_Octet4.Text = newValue;
			}
			else
			{
				m_otxt_Octet4.Text = "";                
			}

			if (m_oIPAddressTextChanged != null)
			{
				this.m_oIPAddressTextChanged(this, e);				
			}


		}


		private void m_otxt_Octet1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 8 is Backspace. Every other non-digit keystroke is swallowed before it
			// reaches the box.
			if ((!char.IsNumber(e.KeyChar)) && (e.KeyChar != (char)8)) 
			{
				// Pasted or programmatically set text skips this filter; ValidateTextValues in the
				// TextChanged handler then turns any non-numeric result into an empty box.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Same digit and Backspace filter as the first box.
		/// </summary>
		private void m_otxt_Octet2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((!char.IsNumber(e.KeyChar)) && (e.KeyChar != (char)8)) 
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Same digit and Backspace filter as the first box.
		/// </summary>
		private void m_otxt_Octet3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((!char.IsNumber(e.KeyChar)) && (e.KeyChar != (char)8)) 
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Same digit and Backspace filter as the first box.
		/// </summary>
		private void m_otxt_Octet4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((!char.IsNumber(e.KeyChar)) && (e.KeyChar != (char)8)) 
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Focus moves between boxes happen here, while KeyPress decides which characters are
		/// inserted.
		/// </summary>
		private void m_otxt_Octet1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((!char.IsNumber(e.KeyCode.ToString(), 0)) && (e.KeyCode!=Keys.Back) && (e.KeyCode != Keys.Right) && (e.KeyCode != Keys.Left) && (e.KeyCode != Keys.Delete) && (e.KeyCode != Keys.Return))
			{
				e.Handled = true;
			}

			// Moves to the next box only when the caret is already at the end of the text, so
			// Right still steps through the digits.
			if ( (e.KeyCode == Keys.Right) || (e.KeyCode == Keys.Return) )
			{
				if ( this.m_otxt_Octet1.SelectionStart >= this.m_otxt_Octet1.Text.Length )
				{
					this.m_otxt_Octet2.Focus();
				}
			}
		}

		/// <summary>
		/// Like the first box, plus Left at the start of the text returns to the first box.
		/// </summary>
		private void m_otxt_Octet2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((!char.IsNumber(e.KeyCode.ToString(), 0)) && (e.KeyCode!=Keys.Back) && (e.KeyCode != Keys.Right) && (e.KeyCode != Keys.Delete) && (e.KeyCode != Keys.Left) && (e.KeyCode != Keys.Return))
			{
				e.Handled = true;
			}

			if ( (e.KeyCode == Keys.Right) || (e.KeyCode == Keys.Return) )
			{
				if ( this.m_otxt_Octet2.SelectionStart >= this.m_otxt_Octet2.Text.Length )
				{
					this.m_otxt_Octet3.Focus();
				}
			}

			if ( e.KeyCode == Keys.Left )
			{
				// Moves to the previous box only from the start of the text. Box 1 has no earlier
				// box and box 4 has no later one.
				if ( this.m_otxt_Octet2.SelectionStart > this.m_otxt_Octet2.Text.Length || this.m_otxt_Octet2.SelectionStart ==  0 )
				{
					this.m_otxt_Octet1.Focus();
				}
			}
		}

		/// <summary>
		/// Middle box: Right or Return at the end goes to the fourth box, Left at the start goes to
		/// the second.
		/// </summary>
		private void m_otxt_Octet3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((!char.IsNumber(e.KeyCode.ToString(), 0)) && (e.KeyCode!=Keys.Back) && (e.KeyCode != Keys.Right) && (e.KeyCode != Keys.Delete) && (e.KeyCode != Keys.Left) && (e.KeyCode != Keys.Return))
			{
				e.Handled = true;
			}

			if ( (e.KeyCode == Keys.Right) || (e.KeyCode == Keys.Return) )
			{
				if ( this.m_otxt_Octet3.SelectionStart >= this.m_otxt_Octet3.Text.Length )
				{
					this.m_otxt_Octet4.Focus();
				}
			}

			if ( e.KeyCode == Keys.Left )
			{
				if ( this.m_otxt_Octet3.SelectionStart > this.m_otxt_Octet3.Text.Length || this.m_otxt_Octet3.SelectionStart ==  0 )
				{
					this.m_otxt_Octet2.Focus();
				}
			}
		}

		/// <summary>
		/// Last box: Return is missing from the allowed keys and there is no forward move; only
		/// Left at the start moves focus, back to the third box.
		/// </summary>
		private void m_otxt_Octet4_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ((!char.IsNumber(e.KeyCode.ToString(), 0)) && (e.KeyCode!=Keys.Back) && (e.KeyCode != Keys.Delete) && (e.KeyCode != Keys.Left) && (e.KeyCode != Keys.Right))
			{
				e.Handled = true;
			}

			if ( e.KeyCode == Keys.Left )
			{
				if ( this.m_otxt_Octet4.SelectionStart > this.m_otxt_Octet4.Text.Length || this.m_otxt_Octet4.SelectionStart ==  0 )
				{
					this.m_otxt_Octet3.Focus();
				}
			}

		}
		#endregion

		#region Helper Methods
		/// <summary>
		/// Fills the boxes in order from first to fourth. Each assignment is normalized by that
		/// box's TextChanged handler, so a part such as "abc" leaves its box empty.
		/// </summary>
		private void UpdateTextBoxes(string sipAddress)
		{
			string[] sSplit;
			// "10.0.1" has no fourth part, so indexing it throws and that box is cleared. Parts
			// beyond the fourth are ignored.
			sSplit = sipAddress.Split((char)'.');
			if (sSplit != null)
			{
				try
				{
					m_otxt_Octet1.Text = sSplit[0];
				}
				catch(Exception)
				{
					m_otxt_Octet1.Text = "";
				}
			
				try
				{
					m_otxt_Octet2.Text = sSplit[1];
				}
				catch(Exception)
				{
					m_otxt_Octet2.Text = "";
				}
			
				try
				{
					m_otxt_Octet3.Text = sSplit[2];
				}
				catch(Exception)
				{
					m_otxt_Octet3.Text = "";
				}
			
				try
				{
					m_otxt_Octet4.Text = sSplit[3];
				}
				catch(Exception)
				{
					m_otxt_Octet4.Text = "";
				}
			}
			else
			{
				m_otxt_Octet1.Text = "";
				m_otxt_Octet2.Text = "";
				m_otxt_Octet3.Text = "";
				m_otxt_Octet4.Text = "";               
			}
		}
		
		/// <summary>
		/// Shared by all four boxes; selecting the whole text on focus makes typed digits replace
		/// the old octet instead of adding to it.
		/// </summary>
		private void OnEnter(object sender, EventArgs e)
		{
			((TextBox)sender).SelectAll();
		}

		private string ValidateTextValues(string sValue)
		{
			int uValue;
			// A value too large for int, such as "99999999999", throws inside Parse and clears the
			// box instead of clamping to 255.
			try
			{
				uValue= int.Parse(sValue);
			}
			catch(Exception)
			{
				return "";
			}
			// Clamps to 255 and drops leading zeros, so "300" becomes "255" and "007" becomes "7".
			// Text that is not a number clears the box, so callers pass only non-empty
			// octet text.
			if (uValue >= 255)
			{
				uValue = 255;
			}
			return uValue.ToString();
		}

		/// <summary>
		/// dummy context menu
		/// </summary>
		static readonly private ContextMenu m_osDummy = new ContextMenu();		
		#endregion
	}
}
