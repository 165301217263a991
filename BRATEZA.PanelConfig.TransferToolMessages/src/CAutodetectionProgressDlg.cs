using System;
using System.Drawing;
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.TransferToolMessages
{
    /// <summary>
    /// Summary description for CAutodetectionProgressDlg.
    /// </summary>
    public class CAutodetectionProgressDlg : BRATEZA.PanelConfig.Common.CGeneralForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.ProgressBar m_oPrb_SensorsDetected;
        private System.Windows.Forms.Label m_olbl_SensorsFound;
        private System.Windows.Forms.Label m_olbl_SensorsFoundValue;
        private System.Windows.Forms.Label m_olbl_SensorsProcessedValue;
        private System.Windows.Forms.Label m_olbl_SensorsProcessed;
        private System.Windows.Forms.Label m_olbl_ErrorSensorsValue;
        private System.Windows.Forms.Label m_olbl_ErrorSensors;
        private System.Windows.Forms.Label m_olbl_SensorsInfoReceived;
        private System.Windows.Forms.Label m_olbl_SensorsInfoReceivedValue;
        private System.Windows.Forms.Label m_olbl_NodeDispName;
        private System.Windows.Forms.GroupBox m_ogrp_SlotNumConflict;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button m_obtn_CancelAD;
        private System.Windows.Forms.Button m_obtn_ContinueAd;
        private System.ComponentModel.Container components=null;

        private CAutodetection m_oAutodetection = null;
        private bool m_bClose = true;

        /// <summary>
        /// Initialisation.
        /// </summary>
        /// <param name="oEnv"></param>
        public CAutodetectionProgressDlg(IEnvironment oEnv, CAutodetection oAutodetection)
            : base(oEnv)
        {
            // The designer must create the controls before the lines below set properties on them,
            // or those lines hit null fields.
            InitializeComponent();
            m_oPrb_SensorsDetected.Minimum = 0;
            // Continue stays disabled until the owner calls EnableContinue.
            m_obtn_ContinueAd.Enabled = false;
            m_oAutodetection = oAutodetection;
        }


        /// <summary>
        /// Display of the name of the node being treated.
        /// </summary>
        public string LSNModuleDisplayName
        {
            set
            {
                m_olbl_NodeDispName.Text = value;
            }
        }      

        /// <summary>
        ///  Number of sensors detected, sensors that have sent an 0x2E message which is the sensors ID message at the
        ///  startup of a panel, This contains the number of the sensor and the type oof the sensor.        
        /// </summary>
        public string NumberOfSensorsFound
        {
            set
            {
                m_olbl_SensorsFoundValue.Text = value;
            }
        }
       
        /// <summary>
        /// Display of the number of sensors processed, sensors processed describe the sensors whos Detector ID that 
        /// have been given into the current sensors data base.
        /// </summary>
        public string NumberOfSensorsProcessed
        {
            set
            {
                m_olbl_SensorsProcessedValue.Text = value;
            }
        }
        /// <summary>
        /// The number of sensors with information recieved, This is incremeted everytime the panel reports the Normal status or the Trouble 
        /// status of the Sensor.
        /// </summary>
        public string NumberOfSensorsInfoReceived
        {
            set
            {
                m_olbl_SensorsInfoReceivedValue.Text = value;
            }
        }
        
        /// <summary>
        /// The number of sensors that have error, This is a sum of Mismatched Sensors and the sensors with no dectector ID response, This should be
        /// zero for the panel to work perfecty.
        /// </summary>
        public string NumberOfSensorsWithError
        {
            set
            {
                m_olbl_ErrorSensorsValue.Text = value;
            }
        }
        /// <summary>
        /// The count of the number of messages that will be sent for the Autodetection, This is the count of the number of sensors both Mismatched as well as 
        /// sensors with no detector ID response plus the number of sensors detected.
        /// </summary>
        public int MaxElementsForProgressBar
        {
            set
            {
                // Set this before ValueForProgressBar. ProgressBar.Value throws
                // ArgumentOutOfRangeException outside Minimum..Maximum, and the designer default
                // is 255.
                m_oPrb_SensorsDetected.Maximum = value;
            }
        }
        /// <summary>
        ///  The actual progress of the AutoDetection sequence, This is initiaize to zero at the start of the sequence and will reach Maximum value, in the 
        ///  normal course. If the Maximum != Value, then there is a high probability that the sensor/sensor load with have Errors.
        /// </summary>
        public int ValueForProgressBar
        {
            set
            {
                // Must lie within 0..Maximum, since Minimum is fixed at 0 in the constructor.
                m_oPrb_SensorsDetected.Value = value;
            }
        }
        /// <summary>
        /// This funcation clears the display window for the next sequence of an AutoDetection.
        /// </summary>
        public void ClearAllValue()
        {
            m_olbl_SensorsFoundValue.Text = 0.ToString();
            m_olbl_SensorsProcessedValue.Text = 0.ToString();
            m_olbl_SensorsInfoReceivedValue.Text = 0.ToString();
            m_olbl_ErrorSensorsValue.Text = 0.ToString();
            // Zero is always valid here because Minimum is 0.
            m_oPrb_SensorsDetected.Value = 0;            
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// True, the default, makes the Closing handler cancel every close request. Set it to false
        /// before calling Close, or the dialog stays open.
        /// </summary>
        public bool DontClose
        {
            set
            {
                m_bClose = value;
            }
        }    

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CAutodetectionProgressDlg));
            this.m_oPrb_SensorsDetected = new System.Windows.Forms.ProgressBar();
            this.m_olbl_SensorsFound = new System.Windows.Forms.Label();
            this.m_olbl_SensorsFoundValue = new System.Windows.Forms.Label();
            this.m_olbl_SensorsProcessedValue = new System.Windows.Forms.Label();
            this.m_olbl_SensorsProcessed = new System.Windows.Forms.Label();
            this.m_olbl_ErrorSensorsValue = new System.Windows.Forms.Label();
            this.m_olbl_ErrorSensors = new System.Windows.Forms.Label();
            this.m_olbl_SensorsInfoReceivedValue = new System.Windows.Forms.Label();
            this.m_olbl_SensorsInfoReceived = new System.Windows.Forms.Label();
            this.m_olbl_NodeDispName = new System.Windows.Forms.Label();
            this.m_ogrp_SlotNumConflict = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_obtn_CancelAD = new System.Windows.Forms.Button();
            this.m_obtn_ContinueAd = new System.Windows.Forms.Button();
            this.m_ogrp_SlotNumConflict.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_oPrb_SensorsDetected
            // 
            resources.ApplyResources(this.m_oPrb_SensorsDetected, "m_oPrb_SensorsDetected");
            this.m_oPrb_SensorsDetected.Maximum = 255;
            this.m_oPrb_SensorsDetected.Name="m_oPrb_SensorsDetected";
            // 
            // m_olbl_SensorsFound
            // 
            resources.ApplyResources(this.m_olbl_SensorsFound, "m_olbl_SensorsFound");
            this.m_olbl_SensorsFound.Name="m_olbl_SensorsFound";
            // 
            // m_olbl_SensorsFoundValue
            // 
            resources.ApplyResources(this.m_olbl_SensorsFoundValue, "m_olbl_SensorsFoundValue");
            this.m_olbl_SensorsFoundValue.Name="m_olbl_SensorsFoundValue";
            // 
            // m_olbl_SensorsProcessedValue
            // 
            resources.ApplyResources(this.m_olbl_SensorsProcessedValue, "m_olbl_SensorsProcessedValue");
            this.m_olbl_SensorsProcessedValue.Name="m_olbl_SensorsProcessedValue";
            // 
            // m_olbl_SensorsProcessed
            // 
            resources.ApplyResources(this.m_olbl_SensorsProcessed, "m_olbl_SensorsProcessed");
            this.m_olbl_SensorsProcessed.Name="m_olbl_SensorsProcessed";
            // 
            // m_olbl_ErrorSensorsValue
            // 
            resources.ApplyResources(this.m_olbl_ErrorSensorsValue, "m_olbl_ErrorSensorsValue");
            this.m_olbl_ErrorSensorsValue.Name="m_olbl_ErrorSensorsValue";
            // 
            // m_olbl_ErrorSensors
            // 
            resources.ApplyResources(this.m_olbl_ErrorSensors, "m_olbl_ErrorSensors");
            this.m_olbl_ErrorSensors.Name="m_olbl_ErrorSensors";
            // 
            // m_olbl_SensorsInfoReceivedValue
            // 
            resources.ApplyResources(this.m_olbl_SensorsInfoReceivedValue, "m_olbl_SensorsInfoReceivedValue");
            this.m_olbl_SensorsInfoReceivedValue.Name="m_olbl_SensorsInfoReceivedValue";
            // 
            // m_olbl_SensorsInfoReceived
            // 
            resources.ApplyResources(this.m_olbl_SensorsInfoReceived, "m_olbl_SensorsInfoReceived");
            this.m_olbl_SensorsInfoReceived.Name="m_olbl_SensorsInfoReceived";
            // 
            // m_olbl_NodeDispName
            // 
            resources.ApplyResources(this.m_olbl_NodeDispName, "m_olbl_NodeDispName");
            this.m_olbl_NodeDispName.Name="m_olbl_NodeDispName";
            // 
            // m_ogrp_SlotNumConflict
            // 
            this.m_ogrp_SlotNumConflict.Controls.Add(this.label4);
            this.m_ogrp_SlotNumConflict.Controls.Add(this.label3);
            this.m_ogrp_SlotNumConflict.Controls.Add(this.label2);
            this.m_ogrp_SlotNumConflict.Controls.Add(this.label1);
            resources.ApplyResources(this.m_ogrp_SlotNumConflict, "m_ogrp_SlotNumConflict");
            this.m_ogrp_SlotNumConflict.Name="m_ogrp_SlotNumConflict";
            this.m_ogrp_SlotNumConflict.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name="label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name="label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name="label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name="label1";
            // 
            // m_obtn_CancelAD
            // 
            resources.ApplyResources(this.m_obtn_CancelAD, "m_obtn_CancelAD");
            this.m_obtn_CancelAD.Name="m_obtn_CancelAD";
            this.m_obtn_CancelAD.Click += new System.EventHandler(this.m_obtn_CancelAD_Click);
            // 
            // m_obtn_ContinueAd
            // 
            resources.ApplyResources(this.m_obtn_ContinueAd, "m_obtn_ContinueAd");
            this.m_obtn_ContinueAd.Name="m_obtn_ContinueAd";
            this.m_obtn_ContinueAd.Click += new System.EventHandler(this.m_obtn_ContinueAd_Click);
            // 
            // CAutodetectionProgressDlg
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_obtn_ContinueAd);
            this.Controls.Add(this.m_obtn_CancelAD);
            this.Controls.Add(this.m_ogrp_SlotNumConflict);
            this.Controls.Add(this.m_olbl_NodeDispName);
            this.Controls.Add(this.m_olbl_SensorsInfoReceivedValue);
            this.Controls.Add(this.m_olbl_SensorsInfoReceived);
            this.Controls.Add(this.m_olbl_ErrorSensorsValue);
            this.Controls.Add(this.m_olbl_ErrorSensors);
            this.Controls.Add(this.m_olbl_SensorsProcessedValue);
            this.Controls.Add(this.m_olbl_SensorsProcessed);
            this.Controls.Add(this.m_olbl_SensorsFoundValue);
            this.Controls.Add(this.m_olbl_SensorsFound);
            this.Controls.Add(this.m_oPrb_SensorsDetected);
            this.MinimizeBox = true;
            this.Name="CAutodetectionProgressDlg";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CAutodetectionProgressDlg_Closing);
            this.m_ogrp_SlotNumConflict.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        
        #endregion
         
        /// <summary>
        // This event handler is to not allow the user to close this screen by using the "X" at the top right side of the screen.
        // We enforce the user to either hit the "Abort" OR the "Cancel" button.
        // This event will fire even when the application is being closed, even in such scenario, we want the dialog to remain, to ensure that we gracefully handle the low level
        // closing of the application similar to how it was being handled with the "Abort" OR the "Cancel" buttons before this event was put into place.
        /// </summary>
        private void CAutodetectionProgressDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This vetoes the title-bar close and application shutdown alike, so the dialog only
            // goes away once the owner has cleared the flag through DontClose.
            e.Cancel = m_bClose;
        }

        public void ShowSlotOccupiedError()
        {
            // 432 is the expanded height that shows the slot conflict group. Cancel moves to 376,
            // which keeps it 56 pixels above the bottom edge, the same gap as in the collapsed
            // layout.
            Height = 432;
            m_obtn_CancelAD.Location = new Point(m_obtn_CancelAD.Location.X, 376);
        }

        public void HideSlotOccupiedError()
        {
            // Collapsed layout: 208 - 152 keeps the same 56 pixel gap below Cancel.
            Height = 208;
            m_obtn_CancelAD.Location = new Point(m_obtn_CancelAD.Location.X, 152);
        }

        private void m_obtn_ContinueAd_Click(object sender, System.EventArgs e)
        {
            // The dialog collapses before control passes to CompleteAutodetection, so the conflict
            // group is hidden from then on.
            HideSlotOccupiedError();
            // Both button handlers rely on the constructor having received a non-null
            // autodetection object.
            m_oAutodetection.CompleteAutodetection();
        }

        public void EnableContinue()
        {
            m_obtn_ContinueAd.Enabled = true;
        }

        private void m_obtn_CancelAD_Click(object sender, System.EventArgs e)
        {
            m_oAutodetection.CancelAutodetection();
        }
    }
}
