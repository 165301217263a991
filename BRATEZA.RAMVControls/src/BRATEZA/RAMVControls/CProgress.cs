using System.Windows.Forms;

namespace BRATEZA.RAMVControls
{
    /// <summary>
    /// Small modeless progress window: a caption line above a progress bar.
    /// Used by the history export (007) while it writes its rows.
    /// </summary>
    public class CProgress : Form
    {
        private Label m_lblProgressText;
        private ProgressBar m_pbProgress;

        public CProgress()
        {
            m_lblProgressText = new Label { Left = 12, Top = 12, Width = 360, Height = 20 };
            m_pbProgress = new ProgressBar { Left = 12, Top = 40, Width = 360, Height = 22 };
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(384, 76);
            this.Controls.Add(m_lblProgressText);
            this.Controls.Add(m_pbProgress);
        }

        /// <summary>Text shown above the bar.</summary>
        public string ProgressText
        {
            get { return m_lblProgressText.Text; }
            set { m_lblProgressText.Text = value; Application.DoEvents(); }
        }

        /// <summary>Upper end of the bar.</summary>
        public int ProgressMax
        {
            get { return m_pbProgress.Maximum; }
            set { m_pbProgress.Maximum = value; }
        }

        /// <summary>Current position.</summary>
        public int ProgressValue
        {
            get { return m_pbProgress.Value; }
            set
            {
                m_pbProgress.Value = value;
                Application.DoEvents();
            }
        }
    }
}
