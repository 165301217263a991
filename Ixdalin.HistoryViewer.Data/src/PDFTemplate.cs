/*
 * Holds a serializable PDF template definition: an internal name, a display name, a page
 * orientation using the Windows Forms Orientation enum, and a logo file path, each behind a plain
 * get/set property with no validation.
 */
using System;
using System.Windows.Forms;

namespace Ixdalin.HistoryViewer.Data
{
	[Serializable]
	public class PDFTemplate
	{
		private string m_sTemplateName;
		public string TemplateName
		{
			get { return m_sTemplateName; }
			set { m_sTemplateName = value; }
		}

		private string m_sDisplayName;
		public string DisplayName
		{
			get { return m_sDisplayName; }
			set { m_sDisplayName = value; }
		}

		private Orientation m_sOrientation;
		public Orientation Orientation
		{
			get { return m_sOrientation; }
			set { m_sOrientation = value; }
		}


		private string m_sLogoFile;
		public string LogoFile
		{
			get { return m_sLogoFile; }
			set { m_sLogoFile = value; }
		}

	}
}
