using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using RAMV.GlobalSettings;

namespace BRATEZA
{
	/// <summary>
	/// Asks how a configuration is upgraded (or converted) to another panel version: overwrite the
	/// configuration or create a new one from it, and whether to open it afterwards. The choice is
	/// recorded in <see cref="Details"/>, which the caller saves to the account folder.
	/// </summary>
	public class CUpgradeAccountDlg : Form
	{
		private readonly Label lblInfo;
		private readonly RadioButton rbOverwrite;
		private readonly RadioButton rbNew;
		private readonly CheckBox chkOpen;
		private readonly Button btnOK;
		private readonly Button btnCancel;

		public CUpgradeAccountDlg()
		{
			lblInfo = new Label { Name = "lblInfo", Location = new Point(12, 12), Size = new Size(360, 48) };
			rbOverwrite = new RadioButton { Name = "rbOverwrite", Location = new Point(12, 66), Size = new Size(360, 20), Checked = true };
			rbNew = new RadioButton { Name = "rbNew", Location = new Point(12, 90), Size = new Size(360, 20) };
			chkOpen = new CheckBox { Name = "chkOpen", Location = new Point(12, 118), Size = new Size(360, 20) };
			btnOK = new Button { Name = "btnOK", DialogResult = DialogResult.OK, Location = new Point(216, 150) };
			btnCancel = new Button { Name = "btnCancel", DialogResult = DialogResult.Cancel, Location = new Point(297, 150) };
			Controls.AddRange(new Control[] { lblInfo, rbOverwrite, rbNew, chkOpen, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			ClientSize = new Size(384, 185);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			UpdateTextFromResourceFile();
		}

		/// <summary>The label of the version the configuration is upgraded to.</summary>
		public string Version { get; set; } = string.Empty;

		/// <summary>True to upgrade the configuration itself, false to create a new one from it.</summary>
		public bool OverwriteAccount => rbOverwrite.Checked;

		public bool OpenAfterUpgrade => chkOpen.Checked;

		/// <summary>What the upgrade did, filled when the dialog is confirmed.</summary>
		public CUpgradeDetails Details { get; private set; } = new CUpgradeDetails();

		public void UpdateTextFromResourceFile()
		{
			CResourceManger oResourceManger = CResourceManger.GetInstance();
			Text = oResourceManger.GetResourceString("R5M_UPGRADE_1", "Upgrade configuration");
			rbOverwrite.Text = oResourceManger.GetResourceString("R5M_UPGRADE_2", "&Overwrite the configuration");
			rbNew.Text = oResourceManger.GetResourceString("R5M_UPGRADE_3", "Create a &new configuration");
			chkOpen.Text = oResourceManger.GetResourceString("R5M_UPGRADE_4", "O&pen the configuration after the upgrade");
			btnOK.Text = oResourceManger.GetResourceString("R5M_COMMON_1", "Ok");
			btnCancel.Text = oResourceManger.GetResourceString("R5M_COMMON_2", "&Cancel");
		}

		/// <summary>
		/// Shows the dialog for the configuration file <paramref name="sSourceFile"/> of type
		/// <paramref name="sType"/>; <paramref name="bOverwriteOnly"/> offers no new configuration.
		/// </summary>
		public DialogResult ShowDialog(AccountVersion oTargetVersion, bool bOverwriteOnly, string sSourceFile, string sType)
		{
			lblInfo.Text = string.Format(CResourceManger.GetInstance().GetResourceString("R5M_UPGRADE_5", "The configuration {0} ({1}) is upgraded to {2}."),
				Path.GetFileNameWithoutExtension(sSourceFile), sType, Version);
			rbNew.Enabled = !bOverwriteOnly;
			rbOverwrite.Checked = true;

			DialogResult eResult = ShowDialog();
			if (eResult == DialogResult.OK)
			{
				Details = new CUpgradeDetails(Path.GetFileName(sSourceFile), sType, Version, oTargetVersion, OverwriteAccount);
			}

			return eResult;
		}
	}

	/// <summary>
	/// One upgrade of a configuration, appended to the upgrade history file of its account folder.
	/// </summary>
	public class CUpgradeDetails
	{
		public const string HistoryFileName = "UpgradeHistory.xml";

		private readonly XElement m_oEntry;

		public CUpgradeDetails()
		{
		}

		public CUpgradeDetails(string sSourceFile, string sFromType, string sToType, AccountVersion oToVersion, bool bOverwrite)
		{
			m_oEntry = new XElement("Upgrade",
				new XAttribute("Date", DateTime.Now.ToString("s")),
				new XAttribute("File", sSourceFile ?? string.Empty),
				new XAttribute("From", sFromType ?? string.Empty),
				new XAttribute("To", sToType ?? string.Empty),
				new XAttribute("AccountVersion", oToVersion?.ToString() ?? string.Empty),
				new XAttribute("Overwrite", bOverwrite));
		}

		/// <summary>Appends this upgrade to <see cref="HistoryFileName"/> in <paramref name="sFolder"/>.</summary>
		public void Save(string sFolder)
		{
			if (m_oEntry == null)
			{
				return;
			}

			string sFile = Path.Combine(sFolder, HistoryFileName);
			XDocument oHistory = File.Exists(sFile) ? XDocument.Load(sFile) : new XDocument(new XElement("UpgradeHistory"));
			oHistory.Root.Add(new XElement(m_oEntry));
			oHistory.Save(sFile);
		}
	}
}
