namespace BRATEZA.UTIL
{
    partial class RPSProgressBar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_oProgressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // m_oProgressBar
            // 
            this.m_oProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_oProgressBar.Location = new System.Drawing.Point(0, 0);
            this.m_oProgressBar.Name = "m_oProgressBar";
            this.m_oProgressBar.Size = new System.Drawing.Size(152, 24);
            this.m_oProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.m_oProgressBar.TabIndex = 0;
            // 
            // RPSProgressBar
            // 
            this.Controls.Add(this.m_oProgressBar);
            this.Name = "RPSProgressBar";
            this.Size = new System.Drawing.Size(152, 24);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
