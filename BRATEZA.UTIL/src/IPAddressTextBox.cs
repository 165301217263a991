using System;
using System.Windows.Forms;

using System.Net;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// Summary description for CIPAddressTextBox
	/// 
	/// </summary>
	public class CIPAddressTextBox : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.Panel m_oPnlContainer;
        private System.Net.IPAddress oIPAddress;
		private System.Windows.Forms.TextBox m_otxt_Octet1;
		private System.Windows.Forms.TextBox m_otxt_Octet2;
		private System.Windows.Forms.TextBox m_otxt_Octet3;
		private System.Windows.Forms.TextBox m_otxt_Octet4;
        private System.EventHandler m_oIPAddressTextChanged;
		private System.Windows.Forms.Label m_olbl_lblDot3;
		private System.Windows.Forms.Label m_olbl_lblDot2;
		private System.Windows.Forms.Label m_olbl_lblDot1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// A single delegate that is raised after any octet's text has been cleaned, rather than a
        /// standard event.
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
        /// <summary>
		/// Gets or sets the IP Address
		/// </summary>
		/// 
		/// 
		[System.ComponentModel.Browsable(false)]
		public string m_sIPAddress
		{
			// Blank octets stay blank, so an untouched box reads as "...".
			get
			{
				// Construct the IP Address from the individual text box values
				this.sipAddress = m_otxt_Octet1.Text + "." + m_otxt_Octet2.Text + "." + m_otxt_Octet3.Text + "." + m_otxt_Octet4.Text;
				return this.sipAddress;
			}
			set
			{
                // Suppress the default context menu on a right-click
                this.m_otxt_Octet1.ContextMenu = m_osDummy;
                this.m_otxt_Octet2.ContextMenu = m_osDummy;
                this.m_otxt_Octet3.ContextMenu = m_osDummy;
                this.m_otxt_Octet4.ContextMenu = m_osDummy;

                // Set the internal IP Address value
                this.sipAddress = value;

                // Parse the value to update the individual octets
                UpdateTextBoxes(sipAddress);
            }
		}

		/// <summary>
		/// Gets the IP Address
		/// one textbox is empty if user does not put any value
		/// </summary>
		public string m_sIPAddressForGridView
		{
			get
			{
				bool bAreAllBlank = false;

				// Separate the individual fields
				string sOctet1 = this.m_otxt_Octet1.Text.Trim();
				string sOctet2 = this.m_otxt_Octet2.Text.Trim();
				string sOctet3 = this.m_otxt_Octet3.Text.Trim();
				string sOctet4 = this.m_otxt_Octet4.Text.Trim();

				// Initialize the IP Field to "..." if all fields are empty
				if (sOctet1 == "" && sOctet2 == "" && sOctet3 == "" && sOctet4 == "")
				{
					bAreAllBlank = true;
				}

				//Default value is 0
				if (bAreAllBlank == false)
				{
					if (sOctet1 == string.Empty)
					{
						sOctet1 = "0";
					}
					if (sOctet2 == string.Empty)
					{
						sOctet2 = "0";
					}
					if (sOctet3 == string.Empty)
					{
						sOctet3 = "0";
					}
					if (sOctet4 == string.Empty)
					{
						sOctet4 = "0";
					}
					// Combine the 4 octets to form the IP Address field
					this.sipAddress = string.Format("{0}.{1}.{2}.{3}", sOctet1, sOctet2, sOctet3, sOctet4);
				}
				else
				{
					// Use the "..." string to indicate an empty field
					this.sipAddress = "...";
				}
				// Return the constructed value
				return this.sipAddress;
			}
			set
			{
                // Suppress the default context menu on a right-click
                this.m_otxt_Octet1.ContextMenu = m_osDummy;
                this.m_otxt_Octet2.ContextMenu = m_osDummy;
                this.m_otxt_Octet3.ContextMenu = m_osDummy;
                this.m_otxt_Octet4.ContextMenu = m_osDummy;

                // Set the internal IP Address value
				this.sipAddress = value;

                // Parse the value to update the individual octets
				UpdateTextBoxes(sipAddress);
            }
		}

		/// <summary>
		/// Returns false if some of the textboxes are empty and others are filled.
        /// valid if all textboxes are empty or all textboxes are filled
		/// </summary>
		public bool IsValid
		{
            // Valid when all four octets are filled or all four are blank; a mix such as "10", "",
            // "", "" is invalid.
            get
            {
            
                bool bIsValid = true;

                bool bIsAnyBlank = false;
                bool bIsAnyNotBlank = false;

                string sOctet1 = m_otxt_Octet1.Text.Trim();
                string sOctet2 = m_otxt_Octet2.Text.Trim();
                string sOctet3 = m_otxt_Octet3.Text.Trim();
                string sOctet4 = m_otxt_Octet4.Text.Trim();

                if (sOctet1 == "" || sOctet2 == "" || sOctet3 == "" || sOctet4 == "")
                {
                    bIsAnyBlank = true;
                }

                if (sOctet1 != "" || sOctet2 != "" || sOctet3 != "" || sOctet4 != "")
                {
                    bIsAnyNotBlank = true; 
                }

                if (bIsAnyBlank & bIsAnyNotBlank)
                {
                    bIsValid = false; 
                }

                return bIsValid;
            }
		}
        [System.ComponentModel.Browsable(false)]
        public IPAddress m_oIPAddress
        {
            // All four octets blank give the default 0.0.0.0; throws FormatException when only
            // some are blank, since "10..5." does not parse.
            get
            {
                this.oIPAddress = this.m_sIPAddress == "..." ? IPAddress.Any : IPAddress.Parse(this.m_sIPAddress);
                return this.oIPAddress;
            }
        }

		public bool m_bPing
		{
			get
			{
				// Sends a single ICMP echo; see Ping for the timeout.
				return CPingImplementation.Ping(m_sIPAddress);
			}
		}

        public string m_sHostName
        {
            get
            {
                // Does a reverse DNS lookup, which blocks the caller and throws when the address
                // has no entry.
                return Dns.GetHostEntry(m_oIPAddress).HostName;
            }
        }

        public bool m_bLoopBack
        {
            get
            {
                return IPAddress.IsLoopback(this.m_oIPAddress);
            }
        }

        /// <summary>
        /// Holds the last string built or set; the getters rebuild it from the text boxes each
        /// time.
        /// </summary>
        private string sipAddress = "0.0.0.0";

		public CIPAddressTextBox()
		{
            this.m_oIPAddressTextChanged = null;
            // This call is required by the Windows.Forms Designer.
			InitializeComponent();
		
		}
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CIPAddressTextBox));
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
            resources.ApplyResources(this.m_oPnlContainer, "m_oPnlContainer");
            this.m_oPnlContainer.BackColor = System.Drawing.Color.White;
			this.m_oPnlContainer.BorderStyle = BorderStyle.Fixed3D;
			this.m_oPnlContainer.Controls.Add(this.m_olbl_lblDot3);
			this.m_oPnlContainer.Controls.Add(this.m_olbl_lblDot2);
			this.m_oPnlContainer.Controls.Add(this.m_olbl_lblDot1);
			this.m_oPnlContainer.Controls.Add(this.m_otxt_Octet4);
			this.m_oPnlContainer.Controls.Add(this.m_otxt_Octet3);
			this.m_oPnlContainer.Controls.Add(this.m_otxt_Octet2);
			this.m_oPnlContainer.Controls.Add(this.m_otxt_Octet1);
            this.m_oPnlContainer.Name = "m_oPnlContainer";
            //
			// m_olbl_lblDot3
			//
            resources.ApplyResources(this.m_olbl_lblDot3, "m_olbl_lblDot3");
            this.m_olbl_lblDot3.Name = "m_olbl_lblDot3";
            //
			// m_olbl_lblDot2
			//
            resources.ApplyResources(this.m_olbl_lblDot2, "m_olbl_lblDot2");
            this.m_olbl_lblDot2.Name = "m_olbl_lblDot2";
            //
			// m_olbl_lblDot1
			//
            resources.ApplyResources(this.m_olbl_lblDot1, "m_olbl_lblDot1");
            this.m_olbl_lblDot1.Name = "m_olbl_lblDot1";
            //
			// m_otxt_Octet4
			//
			this.m_otxt_Octet4.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_otxt_Octet4, "m_otxt_Octet4");
            this.m_otxt_Octet4.Name = "m_otxt_Octet4";
			this.m_otxt_Octet4.TextChanged += new System.EventHandler(this.m_otxt_Octet4_TextChanged);
			this.m_otxt_Octet4.Enter += new System.EventHandler(this.OnEnter);
			this.m_otxt_Octet4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_otxt_Octet4_KeyDown);
			this.m_otxt_Octet4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxt_Octet4_KeyPress);
			//
			// m_otxt_Octet3
			//
			this.m_otxt_Octet3.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_otxt_Octet3, "m_otxt_Octet3");
            this.m_otxt_Octet3.Name = "m_otxt_Octet3";
			this.m_otxt_Octet3.TextChanged += new System.EventHandler(this.m_otxt_Octet3_TextChanged);
			this.m_otxt_Octet3.Enter += new System.EventHandler(this.OnEnter);
			this.m_otxt_Octet3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_otxt_Octet3_KeyDown);
			this.m_otxt_Octet3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxt_Octet3_KeyPress);
			//
			// m_otxt_Octet2
			//
			this.m_otxt_Octet2.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_otxt_Octet2, "m_otxt_Octet2");
            this.m_otxt_Octet2.Name = "m_otxt_Octet2";
			this.m_otxt_Octet2.TextChanged += new System.EventHandler(this.m_otxt_Octet2_TextChanged);
			this.m_otxt_Octet2.Enter += new System.EventHandler(this.OnEnter);
			this.m_otxt_Octet2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_otxt_Octet2_KeyDown);
			this.m_otxt_Octet2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxt_Octet2_KeyPress);
			//
			// m_otxt_Octet1
			//
			this.m_otxt_Octet1.BorderStyle = BorderStyle.None;
            resources.ApplyResources(this.m_otxt_Octet1, "m_otxt_Octet1");
            this.m_otxt_Octet1.Name = "m_otxt_Octet1";
			this.m_otxt_Octet1.TextChanged += new System.EventHandler(this.m_otxt_Octet1_TextChanged);
			this.m_otxt_Octet1.Enter += new System.EventHandler(this.OnEnter);
			this.m_otxt_Octet1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_otxt_Octet1_KeyDown);
			this.m_otxt_Octet1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_otxt_Octet1_KeyPress);

            //
			// CIPAddressTextBox
			//
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_oPnlContainer);
            this.Name = "CIPAddressTextBox";
            resources.ApplyResources(this, "$this");
            this.m_oPnlContainer.ResumeLayout(false);
            this.m_oPnlContainer.PerformLayout();
            this.ResumeLayout(false);
		}
		#endregion

        #region Event Handlers
		/// <summary>
		/// Rewriting Text inside its own TextChanged raises the event again, but the second pass
		/// gives back the same string, so the loop stops after it.
		/// </summary>
		private void m_otxt_Octet1_TextChanged(object sender, System.EventArgs e)
		{
			// Nonnumeric or overflowing text becomes blank and values above 255 become 255, e.g.
			// "300" gives "255" and "007" gives "7".
			if (m_otxt_Octet1.Text != "")
			{
				string sValue = ValidateTextValues(m_otxt_Octet1.Text);
				m_otxt_Octet1.Text = sValue;
			}
			else
			{
				m_otxt_Octet1.Text = "";
			}
			
            if (this.m_oIPAddressTextChanged != null)
            {
                this.m_oIPAddressTextChanged(this, e);
            }
		}

		private void m_otxt_Octet2_TextChanged(object sender, System.EventArgs e)
		{
			if (m_otxt_Octet2.Text != "")
			{
				string sValue = ValidateTextValues(m_otxt_Octet2.Text);
				m_otxt_Octet2.Text = sValue;
			}
			else
			{
				m_otxt_Octet2.Text = "";
			}
            if (this.m_oIPAddressTextChanged != null)
            {
                this.m_oIPAddressTextChanged(this, e);
            }
		}

		private void m_otxt_Octet3_TextChanged(object sender, System.EventArgs e)
		{
			if (m_otxt_Octet3.Text != "")
			{
				string sValue = ValidateTextValues(m_otxt_Octet3.Text);
				m_otxt_Octet3.Text = sValue;
			}
			else
			{
				m_otxt_Octet3.Text = "";
			}
            if (this.m_oIPAddressTextChanged != null)
            {
                this.m_oIPAddressTextChanged(this, e);
            }
		}

		private void m_otxt_Octet4_TextChanged(object sender, System.EventArgs e)
		{
			if (m_otxt_Octet4.Text != "")
			{
				string sValue = ValidateTextValues(m_otxt_Octet4.Text);
				m_otxt_Octet4.Text = sValue;
			}
			else
			{
				m_otxt_Octet4.Text = "";
			}
            if (this.m_oIPAddressTextChanged != null)
            {
                this.m_oIPAddressTextChanged(this, e);
            }
		}
		#endregion

		#region KeyPress and KeyDown Event Handlers for the octetes
		private void m_otxt_Octet1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Allow only numeric values and backspace character, no other keys are valid
			if (((!Char.IsNumber(e.KeyChar)) && (e.KeyChar != 8)))
			{
				e.Handled = true;
			}
		}

		private void m_otxt_Octet2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Allow only numeric values and backspace character, no other keys are valid
			if ((!Char.IsNumber(e.KeyChar)) && (e.KeyChar != 8))
			{
				e.Handled = true;
			}
		}

		private void m_otxt_Octet3_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Allow only numeric values and backspace character, no other keys are valid
			if ((!Char.IsNumber(e.KeyChar)) && (e.KeyChar != 8))
			{
				e.Handled = true;
			}
		}

		private void m_otxt_Octet4_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Allow only numeric values and backspace character, no other keys are valid
			if ((!Char.IsNumber(e.KeyChar)) && (e.KeyChar != 8))
			{
				e.Handled = true;
			}
		}

		
		private void m_otxt_Octet1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Allow numeric values, the backspace, delete, left and the right arrow keys to be entered,
			// no other keys are allowed
			if (((!Char.IsNumber(e.KeyCode.ToString(), 0)) && (e.KeyCode != Keys.Back) && (e.KeyCode != Keys.Right) && (e.KeyCode != Keys.Left)
				&& (e.KeyCode != Keys.Delete) && (e.KeyCode != Keys.Return) && (e.KeyCode != Keys.OemPeriod)))
			{
				e.Handled = true;
			}

			// Right, Enter or '.' jumps to the next octet only when the caret is at the end, so
			// Right still moves within the text.
			if((e.KeyCode == Keys.Right) || (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.OemPeriod))
			{
				if(m_otxt_Octet1.SelectionStart >= m_otxt_Octet1.Text.Length)
				{
					m_otxt_Octet2.Focus();
				}
			}
		}

		
		private void m_otxt_Octet2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Allow numeric values, the backspace, delete, left and the right arrow keys to be entered,
			// no other keys are allowed
			if (((!Char.IsNumber(e.KeyCode.ToString(), 0)) && (e.KeyCode != Keys.Back) && (e.KeyCode != Keys.Right)
				&& (e.KeyCode != Keys.Delete) && (e.KeyCode != Keys.Left) && (e.KeyCode != Keys.Return) && (e.KeyCode != Keys.OemPeriod)))
			{
				e.Handled = true;
			}

			// If the selection point is at the end of the string, move to a tab on the TextBox to the right
			if((e.KeyCode == Keys.Right) || (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.OemPeriod))
			{
				if(m_otxt_Octet2.SelectionStart >= m_otxt_Octet2.Text.Length)
				{
					m_otxt_Octet3.Focus();
				}
			}

			// If the selection point is at the beginning of the string, move to a tab on the TextBox to the left
			if(e.KeyCode == Keys.Left)
			{
				// A caret at position 0 sends Left to the previous octet.
				if((m_otxt_Octet2.SelectionStart > m_otxt_Octet2.Text.Length) || (m_otxt_Octet2.SelectionStart == 0))
				{
					m_otxt_Octet1.Focus();
				}
			}
		}

		private void m_otxt_Octet3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Allow numeric values, the backspace, delete, left and the right arrow keys to be entered,
			// no other keys are allowed
			if (((!Char.IsNumber(e.KeyCode.ToString(), 0)) && (e.KeyCode != Keys.Back) && (e.KeyCode != Keys.Right)
				&& (e.KeyCode != Keys.Delete) && (e.KeyCode != Keys.Left) && (e.KeyCode != Keys.Return) && (e.KeyCode != Keys.OemPeriod)))
			{
				e.Handled = true;
			}

			// If the selection point is at the end of the string, move to a tab on the TextBox to the right
			if((e.KeyCode == Keys.Right) || (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.OemPeriod))
			{
				if(m_otxt_Octet3.SelectionStart >= m_otxt_Octet3.Text.Length)
				{
					m_otxt_Octet4.Focus();
				}
			}

			// If the selection point is at the beginning of the string, move to a tab on the TextBox to the left
			if(e.KeyCode == Keys.Left)
			{
				if((m_otxt_Octet3.SelectionStart > m_otxt_Octet3.Text.Length) || (m_otxt_Octet3.SelectionStart == 0))
				{
					m_otxt_Octet2.Focus();
				}
			}
		}

		private void m_otxt_Octet4_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Allow numeric values, the backspace, delete, left and the right arrow keys to be entered,
			// no other keys are allowed
			if (((!Char.IsNumber(e.KeyCode.ToString(), 0)) && (e.KeyCode != Keys.Back)
				&& (e.KeyCode != Keys.Delete) && (e.KeyCode != Keys.Left) && (e.KeyCode != Keys.Right)))
			{
				e.Handled = true;
			}

			// do nothing when right arrow is move on last last text
			
			// If the selection point is at the beginning of the string, move to a tab on the TextBox to the left
			if(e.KeyCode == Keys.Left)
			{
				if((m_otxt_Octet4.SelectionStart > m_otxt_Octet4.Text.Length) || (m_otxt_Octet4.SelectionStart == 0))
				{
					m_otxt_Octet3.Focus();
				}
			}
		}
		#endregion

		/// <summary>
		/// Parts beyond the fourth are ignored and missing parts become blank, e.g. "10.1" fills
		/// "10", "1", "", "".
		/// </summary>
		private void UpdateTextBoxes(string sipAddress)
		{
			string[] u8IPAddress = sipAddress.Split('.');

			if(u8IPAddress != null)
			{
				try
				{
					// Assigning Text runs the TextChanged filter, so non-digit parts become blank.
					m_otxt_Octet1.Text = u8IPAddress[0];
				}
				catch(System.Exception)
				{
					m_otxt_Octet1.Text = "";
				}
				try
				{
					m_otxt_Octet2.Text = u8IPAddress[1];
				}
				catch(System.Exception)
				{
					m_otxt_Octet2.Text = "";
				}
				try
				{
					m_otxt_Octet3.Text = u8IPAddress[2];
				}
				catch(System.Exception)
				{
					m_otxt_Octet3.Text = "";
				}
				try
				{
					m_otxt_Octet4.Text = u8IPAddress[3];
				}
				catch(System.Exception)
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


		private void OnEnter(object sender, System.EventArgs e)
		{
			// Move the cursor to the front and select all the characters of the given TextBox
			((System.Windows.Forms.TextBox)sender).SelectAll();
		}

		/// <summary>
		/// Returns "" for unparsable text and never returns a value above 255.
		/// </summary>
		private string ValidateTextValues(string sValue)
        {
            int iValue;

            if (!int.TryParse(sValue, out iValue))
            {
                return "";
            }

            if (iValue >= 255)
            {
                iValue = 255;
            }

            return iValue.ToString();
        }

        private static readonly ContextMenu m_osDummy = new ContextMenu();
    }

    // CLASS    : CPingImplementation
	// PURPOSE  : This class implements the Ping, used by the class that validates an IPAddress
	/// <summary>
	/// This class implements a Ping using the C++ signatures for ICmp Calls
	/// </summary>
	/// 
	public class CPingImplementation
	{
		public const int  IP_SUCCESS			= 0;
		public const int  IP_BUF_TOO_SMALL		= 11001;
		public const int  IP_REQ_TIMED_OUT		= 11010;

		/// <summary>
		/// This function creates a handle that can be used to send ICMP Echo Requests
		/// This is a C++ function
		/// </summary>
		[System.Runtime.InteropServices.DllImport("icmp.dll", EntryPoint="IcmpCreateFile")]
		public static extern IntPtr IcmpCreateFile();

		/// <summary>
		/// This function sends an echo to a destination address, handles timeouts,
		/// and returns the result
		/// This is a C++ function
		/// </summary>
		[System.Runtime.InteropServices.DllImport("icmp.dll", EntryPoint="IcmpSendEcho")]
		public static extern uint IcmpSendEcho(IntPtr icmpHandle, uint ipAddr,
			ref int requestData, ushort requestSize, IntPtr optionInfo, 
			ref ICMP_ECHO_REPLY replyBuffer, uint replySize, int timeout);

		[System.Runtime.InteropServices.DllImport("icmp.dll", EntryPoint="IcmpCloseHandle")]
		public static extern bool IcmpCloseHandle(IntPtr icmpHandle);

		/// <summary>
		/// This function calls the PInvoked C++ functions to obtain the success of a ICMP Call
		/// </summary>
		/// <param name="host">Host name to use in the Ping</param>
		/// <returns>true if Ping sucessful, false otherwise</returns>
		/// 
		public static bool Ping(string host)
		{
			// Convert the IP Address (host byte order) to network byte order
			uint nAddr = BitConverter.ToUInt32(System.Net.IPAddress.Parse(host).GetAddressBytes(), 0);
			// get a handle to perform the ping
			IntPtr hIP = IcmpCreateFile();

			// Request Data is a 4 byte integer used in the call to IcmpSendEcho
			int requestData = 123456789;

			// The structures that will contain the response after the call to IcmpSendEcho: the reply
			// buffer must hold one reply, the 4 bytes sent and 8 bytes more, so two replies' room is given
			ICMP_ECHO_REPLY[] reply = new ICMP_ECHO_REPLY[2];
			// use the IcmpSendEcho function to get the return value of the Ping, waiting at most a second
			uint nRet = IcmpSendEcho(hIP, nAddr, ref requestData, 4, System.IntPtr.Zero, ref reply[0], (uint)(2 * System.Runtime.InteropServices.Marshal.SizeOf(typeof(ICMP_ECHO_REPLY))), 1000);
			// close the handle
			IcmpCloseHandle(hIP);

			// The reply status (IPStatus) determines the status of the Ping operation
			return ((nRet > 0) && (reply[0].Status == CPingImplementation.IP_SUCCESS));
		}
    }
}
