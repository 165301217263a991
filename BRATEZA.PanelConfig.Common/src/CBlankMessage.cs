/*
 * Shows a topmost message dialog: a read-only text box plus either an animated GIF drawn straight
 * onto the form's window or a static picture from an image list. The GIF path is read once from
 * the install path in the local-machine registry and cached in a static field shared by every
 * instance. Load starts ImageAnimator and draws the first frame at once. Closing stops the
 * animator, and OnClosed disposes the form. The static AnimateGif, SleepMode and SleepTime
 * settings apply to all instances.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.Common
{
    public class CBlankMessage : System.Windows.Forms.Form
    {
        #region "P U B L I C:  Data"
        public static bool AnimateGif = true;
        public static bool SleepMode = false;
        public static int SleepTime = 1000;
        /// <summary>
        /// Returns the cached path if it is non-blank. Otherwise it appends "standardgif.gif" to
        /// the registry InstallPath. If the key is absent, the result is just the bare file name,
        /// resolved against the current directory. If the InstallPath value is missing, ToString on
        /// null throws; the path is then reset to empty and the next read retries.
        /// </summary>
        public static string GeneralGIF
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(m_sGeneralGif))
                {
                    return m_sGeneralGif;
                }
                else
                {
                    try
                    {
                        using (RegistryKey setupRegistryKey = Registry.LocalMachine.OpenSubKey(CEnvironmentClass.SetupRegistryKeyPath))
                        {
                            if (setupRegistryKey != null)
                            {
                                m_sGeneralGif = setupRegistryKey.GetValue("InstallPath").ToString();
                            }
                        }
                        m_sGeneralGif = Path.Combine(m_sGeneralGif, "standardgif.gif");
                    }
                    catch
                    {
                        m_sGeneralGif = "";
                    }
                    return m_sGeneralGif;
                }
            }
        }
        public static string m_sGeneralGif = "";
        #endregion

        #region "P U B L I C:  Interface"

        /// <summary>
        /// A blank or unreadable path makes the Bitmap constructor throw. The null image then sends
        /// the Load handler to the static-picture branch.
        /// </summary>
        public CBlankMessage() : base()
        {
            m_oGraphicsPen = null;
            m_bAnimate = false;
            try
            {
                m_oAnimatedImage = new Bitmap(GeneralGIF);
            }
            catch (Exception)
            {
                m_oAnimatedImage = null;
            }

            InitializeComponent();
        }
        #endregion

        #region "P R I V A T E:  Implementation"
        /// <summary>
        /// The Graphics object created lazily in OnFrameChanged is owned by the form and released
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!IsDisposed & disposing)
            {
                components?.Dispose();

                m_oPictureBox.Image?.Dispose();
                m_oAnimatedImage?.Dispose();

                m_oGraphicsPen?.Dispose();
            }

            base.Dispose(disposing);
        }

        #region "P R I V A T E:  Windows Form Designer generated code"
        private global::System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_oGroupBox;
        public System.Windows.Forms.TextBox m_oTextBox;

        private System.Drawing.Bitmap m_oAnimatedImage;
        private bool m_bAnimate;
        private readonly object _syncRoot = new object();
        private Graphics m_oGraphicsPen;
        private PictureBox m_oPictureBox;
        private ImageList m_oImageList;
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(CBlankMessage));
            this.m_oGroupBox = new System.Windows.Forms.GroupBox();
            this.m_oTextBox = new System.Windows.Forms.TextBox();
            this.m_oPictureBox = new System.Windows.Forms.PictureBox();
            this.m_oImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_oGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_oGroupBox
            // 
            this.m_oGroupBox.Controls.Add(this.m_oTextBox);
            resources.ApplyResources(this.m_oGroupBox, "m_oGroupBox");
            this.m_oGroupBox.Name = "m_oGroupBox";
            this.m_oGroupBox.TabStop = false;
            // 
            // m_oTextBox
            // 
            this.m_oTextBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            resources.ApplyResources(this.m_oTextBox, "m_oTextBox");
            this.m_oTextBox.Name = "m_oTextBox";
            this.m_oTextBox.ReadOnly = true;
            // 
            // m_oPictureBox
            // 
            resources.ApplyResources(this.m_oPictureBox, "m_oPictureBox");
            this.m_oPictureBox.Name = "m_oPictureBox";
            this.m_oPictureBox.TabStop = false;
            // 
            // m_oImageList
            // 
            this.m_oImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oImageList.ImageStream")));
            this.m_oImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_oImageList.Images.SetKeyName(0, "");
            // 
            // CBlankMessage
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ControlBox = false;
            this.Controls.Add(this.m_oPictureBox);
            this.Controls.Add(this.m_oGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CBlankMessage";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.CBlankMessage_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.CBlankMessage_Closing);
            this.m_oGroupBox.ResumeLayout(false);
            this.m_oGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_oPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Runs on ImageAnimator's callback thread, and once directly from Load with a null sender.
        /// The lock ensures only one frame is advanced and drawn at a time. The Graphics object is
        /// created from the window handle on first use and then reused. Each frame is drawn at the
        /// top-left corner of the form.
        /// </summary>
        private void OnFrameChanged(object sender, EventArgs eventArgs)
        {
            lock (_syncRoot)
            {
                // Closing clears m_bAnimate, so callbacks still queued after StopAnimate return
                // without drawing.
                if (!m_bAnimate || !AnimateGif || IsDisposed || Disposing)
                    return;
                try
                {
                    System.Drawing.ImageAnimator.UpdateFrames(this.m_oAnimatedImage);
                    if (m_oGraphicsPen == null)
                    {
                        m_oGraphicsPen = Graphics.FromHwnd(this.Handle);
                    }
                    // A null sender means the direct call from Load, so the first frame is never
                    // delayed.
                    if (SleepMode && sender != null)
                    {
                        Thread.Sleep(SleepTime);
                    }
                    m_oGraphicsPen.DrawImage(this.m_oAnimatedImage, new Point(0, 0));
                }
                catch
                {
                }
            }



        }
        private void BeginAnimation()
        {
            try
            {
                if (this.m_oAnimatedImage != null)
                {
                    this.m_bAnimate = true;
                    //Begin the animation only once.
                    System.Drawing.ImageAnimator.Animate(this.m_oAnimatedImage, new EventHandler(this.OnFrameChanged));
                }
            }
            catch (Exception)
            {
            }
        }
        private void CBlankMessage_Load(object sender, EventArgs e)
        {
            try
            {
                if (m_oAnimatedImage != null && AnimateGif == true)
                {
                    // The picture box is hidden so it cannot cover the frames painted onto the
                    // form surface.
                    this.m_oPictureBox.Enabled = false;
                    this.m_oPictureBox.Visible = false;
                    BeginAnimation();
                    // Paints the first frame now instead of waiting for the animator's first tick.
                    OnFrameChanged(null, null);

                }
                else
                {
                    // Used when no GIF could be loaded or AnimateGif is false; the image list's
                    // first image is shown.
                    this.m_oPictureBox.Enabled = true;
                    this.m_oPictureBox.Visible = true;
                    this.m_oPictureBox.Image = m_oImageList.Images[0];
                }
            }
            catch (Exception)
            {
            }
            Refresh();
        }
        private void CBlankMessage_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                if (this.m_oAnimatedImage != null)
                {
                    // The flag is cleared before StopAnimate so that a callback already in flight
                    // stops drawing.
                    m_bAnimate = false;
                    System.Drawing.ImageAnimator.StopAnimate(this.m_oAnimatedImage, new EventHandler(this.OnFrameChanged));
                }
            }
            catch (Exception)
            {

            }
        }
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Disposing on close means a closed instance cannot be shown again; create a new one
            // each time.
            this.Dispose();
        }
        #endregion
        #endregion
    }
}
