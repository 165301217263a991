using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// The customer logo picked in a dialog: its select and clear buttons, the file name box, the preview and the
    /// dimensions label. One manager per name (GetInstance).
    /// </summary>
    public class LogoManager
    {
        private static readonly Dictionary<string, LogoManager> sm_oInstances = new Dictionary<string, LogoManager>();

        private PictureBox m_oPictureBox;
        private TextBox m_oFileNameTextBox;
        private Label m_oDimensionsLabel;

        private LogoManager()
        {
        }

        /// <summary>
        /// The image file of the logo shown; empty when none is.
        /// </summary>
        public string ImageFilePath { get; private set; } = string.Empty;

        /// <summary>
        /// The manager of the given name (the third argument, false from the options dialog, is not described by its
        /// caller and is not used).
        /// </summary>
        public static LogoManager GetInstance(IEnvironment oEnv, string sName, bool bOption)
        {
            if (!sm_oInstances.TryGetValue(sName, out var oManager))
            {
                sm_oInstances[sName] = oManager = new LogoManager();
            }
            return oManager;
        }

        /// <summary>
        /// Wires the dialog's logo controls: select opens an image file, clear removes the logo (the fifth argument,
        /// null from the options dialog, is not used).
        /// </summary>
        public void InitializeComponents(IEnvironment oEnv, Button oSelectButton, PictureBox oPictureBox, TextBox oFileNameTextBox,
            Label oDimensionsLabel, System.Windows.Forms.Control oOther, GroupBox oGroupBox, Button oClearButton)
        {
            m_oPictureBox = oPictureBox;
            m_oFileNameTextBox = oFileNameTextBox;
            m_oDimensionsLabel = oDimensionsLabel;
            m_oPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            oSelectButton.Click += (sender, args) =>
            {
                using (var oDialog = new OpenFileDialog { Filter = "Images (*.jpg;*.jpeg;*.png;*.bmp;*.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif" })
                {
                    if (oDialog.ShowDialog(oSelectButton.FindForm()) == DialogResult.OK)
                    {
                        m_oFileNameTextBox.Text = oDialog.FileName;
                        UpdateLogoImage(oDialog.FileName);
                    }
                }
            };
            oClearButton.Click += (sender, args) =>
            {
                m_oFileNameTextBox.Text = string.Empty;
                UpdateLogoImage(string.Empty);
            };
        }

        /// <summary>
        /// Shows the image of the file (nothing when it is missing or no image) and its width and height.
        /// </summary>
        public void UpdateLogoImage(string sFilePath)
        {
            Image oImage = null;
            if (!string.IsNullOrEmpty(sFilePath) && File.Exists(sFilePath))
            {
                try
                {
                    using (var oStream = new MemoryStream(File.ReadAllBytes(sFilePath)))
                    {
                        oImage = new Bitmap(Image.FromStream(oStream));
                    }
                }
                catch (ArgumentException)
                {
                    oImage = null;
                }
            }
            ImageFilePath = oImage == null ? string.Empty : sFilePath;
            if (m_oPictureBox != null)
            {
                m_oPictureBox.Image?.Dispose();
                m_oPictureBox.Image = oImage;
            }
            if (m_oDimensionsLabel != null)
            {
                m_oDimensionsLabel.Text = oImage == null ? string.Empty : oImage.Width + " x " + oImage.Height;
            }
        }
    }
}
