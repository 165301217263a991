using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Domain.Device;
using BRATEZA.PanelConfig.Common.Helper;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.Common.UI.Dialog
{
	/// <summary>
	/// The radio scan of a wireless gateway (opened by the tree controller's
	/// StartRadioScan): lists the gateway's detectors; the detectors the panel reports in the scan
	/// (ScanResult) the user may take over. The detectors of the list that were not found go
	/// (DetectorsToRemove, by formatted radio id), those found that the list lacks are added
	/// (DetectorsToAppend: radio type and id); the gateway's serial number is the one reported.
	/// </summary>
	[RegisterAs(typeof(RadioScanDialog))]
	public class RadioScanDialog : Form
	{
		private readonly ListView m_oList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
		private readonly List<string> m_oInitial = new List<string>();
		private readonly List<Tuple<int, string>> m_oFound = new List<Tuple<int, string>>();

		public RadioScanDialog()
		{
			Text = "Radio scan";
			Width = 420;
			Height = 360;
			StartPosition = FormStartPosition.CenterParent;
			m_oList.Columns.Add("Radio ID", 200);
			m_oList.Columns.Add("State", 150);
			Controls.Add(m_oList);
			this.AddOkCancelButtons();
		}

		public string GatewayName
		{
			get => Text;
			set => Text = value;
		}

		/// <summary>
		/// The sequence number of the scan the panel answers to.
		/// </summary>
		public int SequenceNumber { get; set; }

		public string GatewaySerialNumber { get; set; } = string.Empty;

		public void SetInitialDetectorList(IEnumerable<DeviceFwi270Logic.WirelessDeviceData> oDevices)
		{
			m_oInitial.Clear();
			m_oInitial.AddRange(oDevices.Select(oDevice => oDevice.RadioId.FormatDetectorSerialNumber()));
			Fill();
		}

		/// <summary>
		/// The detectors the panel reported (radio type and id).
		/// </summary>
		public void ScanResult(string sGatewaySerialNumber, IEnumerable<Tuple<int, string>> oDetectors)
		{
			GatewaySerialNumber = sGatewaySerialNumber;
			m_oFound.Clear();
			m_oFound.AddRange(oDetectors);
			Fill();
		}

		public ICollection<string> DetectorsToRemove =>
			m_oInitial.Where(sId => m_oFound.Count > 0 && m_oFound.All(oFound => oFound.Item2.FormatDetectorSerialNumber() != sId)).ToList();

		public IEnumerable<Tuple<int, string>> DetectorsToAppend =>
			m_oFound.Where(oFound => !m_oInitial.Contains(oFound.Item2.FormatDetectorSerialNumber())).ToList();

		private void Fill()
		{
			m_oList.Items.Clear();
			foreach (var sId in m_oInitial)
			{
				m_oList.Items.Add(new ListViewItem(new[] { sId, DetectorsToRemove.Contains(sId) ? "not found" : "configured" }));
			}
			foreach (var oFound in DetectorsToAppend)
			{
				m_oList.Items.Add(new ListViewItem(new[] { oFound.Item2.FormatDetectorSerialNumber(), "found" }));
			}
		}
	}
}
