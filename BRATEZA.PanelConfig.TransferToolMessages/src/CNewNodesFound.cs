/*
 * Shows a top-most popup listing the new panels found, taking its data from the static
 * AllNewPanels list that other code fills. Access to that list is shared through the static
 * LockArrayList flag: AcquireLock sets it and FreeLock clears it. LoadData moves the list into the
 * list box, sets AllNewPanels to null and releases the flag on every path. The Closing handler
 * saves the check box into DoNotShowMessageAgain and sets DialogInactive back to true, while the
 * environment constructor sets it to false.
 */
using System;
using System.Drawing;
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    /// <summary>
    /// Summary description for CNewNodesFound.
    /// </summary>
    public class CNewNodesFound : BRATEZA.PanelConfig.Common.CGeneralForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.GroupBox m_ogrp_RSNNumbers;
        private System.Windows.Forms.ListBox m_olst_RSNNumbers;
        private System.Windows.Forms.CheckBox m_oDoNotShowthisMessageAgain;
        private System.Windows.Forms.Label m_olbl_Event;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button m_obtn_Close;
      
        /// <summary>
        /// Prefix for each list entry, picked from the resources by account version; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private string m_sRSN;
        
        // this is to track how many new panels are there in the list box so that we can close the window when there are no new panels.
        private int m_iNewPanelsCount = 0;

        /// <summary>
		/// Overloaded Constructor for creating this dialog while supplying the RS Number.
		/// </summary>
		public CNewNodesFound(IEnvironment oEnv) : base(oEnv)
		{
            //
            // To position the popup window to left corner of the screen.
            //
            Screen oScreen = Screen.PrimaryScreen;

            // Runs before the size is read below, because the form's size comes from the resources
            // applied here.
            InitializeComponent();
            Rectangle oWorkingArea = oScreen.WorkingArea;

            //
            // Set the form location at the bottom of the working area.
            //   
            this.Location = new Point(0, oWorkingArea.Bottom - this.Size.Height);

            //to identify the dilog is in active/not
            DialogInactive = false;
            
            // In Panel version 3.1 and above and NCN 2.x it is called RSN whereas previously it was NSN.
            if (AccountVersion.Version3Iteration1.IsLessThanOrEqualTo(m_oEnv.GetCurrentAccountVersion))
            {
                m_sRSN = m_oEnv.GetResource(95072);
            }
            else
            {
                m_sRSN = m_oEnv.GetResource(80530);
            }
		}

        /// <summary>
        /// Sets no screen position, prefix or DialogInactive value.
        /// </summary>
        public CNewNodesFound()
        {
            // 
            // Required for Windows Form Designer support
            // 
            InitializeComponent();
        }

        private static readonly object s_oLockGuard = new object();

        /// <summary>
        /// Loops until it sees the flag clear and then sets it; the monitor only makes that check
        /// and the set happen as one step, and it is not held after return.
        /// </summary>
        public static void AcquireLock()
        {
            while (true)
            {
                lock (s_oLockGuard)
                {
                    if (!LockArrayList)
                    {
                        LockArrayList = true;
                        return;
                    }
                }
            }
        }

        public static void FreeLock()
        {
            lock (s_oLockGuard)
            {
                LockArrayList = false;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CNewNodesFound));
            this.m_ogrp_RSNNumbers = new System.Windows.Forms.GroupBox();
            this.m_olst_RSNNumbers = new System.Windows.Forms.ListBox();
            this.m_oDoNotShowthisMessageAgain = new System.Windows.Forms.CheckBox();
            this.m_olbl_Event = new System.Windows.Forms.Label();
            this.m_obtn_Close = new System.Windows.Forms.Button();
            this.m_ogrp_RSNNumbers.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ogrp_RSNNumbers
            // 
            this.m_ogrp_RSNNumbers.Controls.Add(this.m_olst_RSNNumbers);
            resources.ApplyResources(this.m_ogrp_RSNNumbers, "m_ogrp_RSNNumbers");
            this.m_ogrp_RSNNumbers.Name = "m_ogrp_RSNNumbers";
            this.m_ogrp_RSNNumbers.TabStop = false;
            // 
            // m_olst_RSNNumbers
            // 
            resources.ApplyResources(this.m_olst_RSNNumbers, "m_olst_RSNNumbers");
            this.m_olst_RSNNumbers.Name = "m_olst_RSNNumbers";
            // 
            // m_oDoNotShowthisMessageAgain
            // 
            resources.ApplyResources(this.m_oDoNotShowthisMessageAgain, "m_oDoNotShowthisMessageAgain");
            this.m_oDoNotShowthisMessageAgain.Name = "m_oDoNotShowthisMessageAgain";
            // 
            // m_olbl_Event
            // 
            resources.ApplyResources(this.m_olbl_Event, "m_olbl_Event");
            this.m_olbl_Event.Name = "m_olbl_Event";
            // 
            // m_obtn_Close
            // 
            resources.ApplyResources(this.m_obtn_Close, "m_obtn_Close");
            this.m_obtn_Close.Name = "m_obtn_Close";
            this.m_obtn_Close.Click += new System.EventHandler(this.m_obtn_Close_Click);
            // 
            // CNewNodesFound
            // 
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.m_obtn_Close);
            this.Controls.Add(this.m_olbl_Event);
            this.Controls.Add(this.m_oDoNotShowthisMessageAgain);
            this.Controls.Add(this.m_ogrp_RSNNumbers);
            this.Name = "CNewNodesFound";
            this.Opacity = 0.9;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CNewNodesFound_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CNewNodesFound_Closing);
            this.m_ogrp_RSNNumbers.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

         
        public static bool DialogInactive = true;
        public static System.DateTime DataReceive = DateTime.Now;
        /// <summary>
        /// Taken by AcquireLock and released by FreeLock or LoadData; it is not a monitor, so
        /// nothing ties it to a thread.
        /// </summary>
        public static bool LockArrayList = false;
        /// <summary>
        /// Items are cast to byte in LoadData, so anything else there throws and closes the dialog.
        /// </summary>
        public static System.Collections.ArrayList AllNewPanels = null;
        /// <summary>
        /// Kept across instances after the dialog closes.
        /// </summary>
        public static bool DoNotShowMessageAgain = false;
                 

        private void CNewNodesFound_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            DoNotShowMessageAgain = m_oDoNotShowthisMessageAgain.Checked;
            DialogInactive = true;
        }

        private void CNewNodesFound_Load(object sender, System.EventArgs e)
        {
            LoadData();            
        }

        /// <summary>
        /// This function is called from the MessageRefreshHandler class so that the display can be refreshed at regular intervals.
        /// </summary>
        public void LoadData()
        {            
            try
            {
                if (AllNewPanels != null)
                {
                    // Sorting keeps the numbers ascending; for example, bytes 7, 2 become the
                    // entries for 2 then 7.
                    AllNewPanels.Sort();
                    m_olst_RSNNumbers.BeginUpdate();                                       
                    // The list is rebuilt on each load, so entries dropped from the source do not
                    // persist.
                    m_olst_RSNNumbers.Items.Clear();                    
                    
                    foreach (byte b in AllNewPanels)
                    {
                        string rsnPanels = m_sRSN + " - " + b.ToString();

                        // Repeated numbers in the source show only once.
                        if(!m_olst_RSNNumbers.Items.Contains(rsnPanels))
                        {
                            m_olst_RSNNumbers.Items.Add(rsnPanels);
                        }                        
                    }
                    m_olst_RSNNumbers.EndUpdate();
                    // This is the count of the source list, repeats included, not the number of
                    // rows shown.
                    m_iNewPanelsCount = AllNewPanels.Count;
                    // Setting it to null marks the data as consumed, so a later call with no new
                    // data takes the else branch.
                    AllNewPanels = null;

                    FreeLock();
                }
                else
                {
                    FreeLock();

                    // Closes only when no panels have been loaded since this form was created;
                    // nothing shown lowers this count.
                    if (m_iNewPanelsCount == 0)
                    {
                        Close();
                    }
                }
            }
            catch (System.Exception)
            {                
                // The flag is cleared before closing so that a failed load does not leave it set.
                FreeLock();
                Close();
            }            
        }

        private void m_obtn_Close_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
