/*
 * Loads a set of 16x16 images from this form's embedded resource stream once into a static image
 * list, then serves them to callers either by copying the whole set into another image list or by
 * returning one image for an enum value. The form itself hosts a list view bound to a
 * designer-built copy of the same image stream.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace BRATEZA.PanelConfig.MagicPanel.GeneralImages
{
	/// <summary>
	/// This is just for developers reference. A form where you can see all images in
	/// our solution image list. It may be handy during development.
	/// </summary>
	public class CImages : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView m_oMainListView;
		private System.Windows.Forms.ImageList m_oImageList;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Shared static cache built on first access of ImageListInstance and reused by every later
		/// call.
		/// </summary>
		private static ImageList _imageList;
        private static ImageList ImageListInstance
		{
			get
			{
				if (_imageList == null)
				{
                    // Reads the same resource key the designer code uses, so both lists hold the
                    // same images in the same order.
                    ResourceManager resources = new ResourceManager(typeof(CImages));
                    _imageList	= new ImageList();
					_imageList.ImageSize = new Size(16, 16);
					_imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("m_oImageList.ImageStream")));
					_imageList.TransparentColor = System.Drawing.Color.Transparent;
				}
				return _imageList;
			}
		}
		public static void FillUpImages(ImageList oToFillUp)
		{
			// Images are appended, so if the target already holds 2 images, source image 0 lands
			// at index 2.
			oToFillUp.ImageSize = new Size(16,16);
			for (int loop=0; loop<ImageListInstance.Images.Count;loop++)
			{
				oToFillUp.Images.Add(ImageListInstance.Images[loop]);
			}
		}
		public static Image GetImage(ImageIndex oIndex)
		{
			// The enum's numeric value is used as the list position, so a value outside 0 to
			// Count-1 makes the indexer throw.
			return ImageListInstance.Images[(int)oIndex];
		}
		public CImages()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CImages));
            this.m_oMainListView = new System.Windows.Forms.ListView();
            this.m_oImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_oMainListView
            // 
            this.m_oMainListView.LargeImageList = this.m_oImageList;
            this.m_oMainListView.Location = new System.Drawing.Point(8, 8);
            this.m_oMainListView.Name = "m_oMainListView";
            this.m_oMainListView.Size = new System.Drawing.Size(520, 256);
            this.m_oMainListView.TabIndex = 0;
            this.m_oMainListView.UseCompatibleStateImageBehavior = false;
            // 
            // m_oImageList
            // 
            this.m_oImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oImageList.ImageStream")));
            this.m_oImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_oImageList.Images.SetKeyName(0, "");
            this.m_oImageList.Images.SetKeyName(1, "hint.ico");
            this.m_oImageList.Images.SetKeyName(2, "");
            this.m_oImageList.Images.SetKeyName(3, "");
            this.m_oImageList.Images.SetKeyName(4, "");
            this.m_oImageList.Images.SetKeyName(5, "");
            this.m_oImageList.Images.SetKeyName(6, "");
            this.m_oImageList.Images.SetKeyName(7, "");
            this.m_oImageList.Images.SetKeyName(8, "");
            this.m_oImageList.Images.SetKeyName(9, "");
            this.m_oImageList.Images.SetKeyName(10, "");
            this.m_oImageList.Images.SetKeyName(11, "");
            this.m_oImageList.Images.SetKeyName(12, "");
            this.m_oImageList.Images.SetKeyName(13, "");
            this.m_oImageList.Images.SetKeyName(14, "");
            this.m_oImageList.Images.SetKeyName(15, "");
            this.m_oImageList.Images.SetKeyName(16, "");
            this.m_oImageList.Images.SetKeyName(17, "");
            this.m_oImageList.Images.SetKeyName(18, "");
            this.m_oImageList.Images.SetKeyName(19, "");
            this.m_oImageList.Images.SetKeyName(20, "");
            this.m_oImageList.Images.SetKeyName(21, "");
            this.m_oImageList.Images.SetKeyName(22, "Play.ico");
            this.m_oImageList.Images.SetKeyName(23, "Stop.ico");
            this.m_oImageList.Images.SetKeyName(24, "green.png");
            // 
            // CImages
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(534, 271);
            this.Controls.Add(this.m_oMainListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CImages";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Images Available. Dialog to be used for debug only .";
            this.ResumeLayout(false);

		}
		#endregion

	}
}
