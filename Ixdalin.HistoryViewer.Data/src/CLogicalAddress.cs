using System;

namespace Ixdalin.HistoryViewer.Data
{
	/// <summary>
	/// Logical Address represents the Event occured address
	/// It consist of PanelID, Netid, SiType, SiNumber, SubNumber
	/// </summary>
	[Serializable]
	public class CLogicalAddress
	{
		private int m_iPanelID = 0;
		private int m_iNetID = 0;
		private string m_sSiType = string.Empty;
		private int m_sSiNumber = 0;
		private int m_sSubNumber = 0;

		/// <summary>
		/// panelID
		/// </summary>
		public int PanelID
		{
			get { return m_iPanelID; }
			set { m_iPanelID = value; }
		}
		/// <summary>
		/// NetID
		/// </summary>
		public int NetID
		{
			get { return m_iNetID; }
			set { m_iNetID = value; }
		}
		/// <summary>
		/// SiType
		/// </summary>
		public string SiType
		{
			get { return m_sSiType; }
			set { m_sSiType = value; }
		}
		/// <summary>
		/// SiNumber
		/// </summary>
		public int SiNumber
		{
			get { return m_sSiNumber; }
			set { m_sSiNumber = value; }
		}
		/// <summary>
		/// SubNumber
		/// </summary>
		public int SubNumber
		{
			get { return m_sSubNumber; }
			set { m_sSubNumber = value; }
		}
		/// <summary> 
		/// Converts all the values in the structure to a single string.
		/// </summary>
		/// <returns>Structure contents as single string.</returns>
		public string ToString()
		{
			// Puts NetID before PanelID, for example 3.7.Z.12.1; SetString reads back in the same
			// order.
			return string.Format("{0}.{1}.{2}.{3}.{4}", NetID, PanelID, SiType, SiNumber, SubNumber);
		}
		/// <summary>
		/// convert the Node Id as Single string
		/// </summary>
		/// <returns>Node Id as String</returns>
		public string NodId()
		{
			// Gives NetID then PanelID, for example "3 - 7", which SetNodeID parses back.
			return string.Format("{0} - {1}", NetID, PanelID);
		}
		/// <summary>
		/// convert the Logical ADdress as Single string
		/// </summary>
		/// <returns>Logical Address as String</returns>
		public string LogAddr()
		{
			// Gives "SiNumber - SubNumber", which SetLogicalAddress parses back.
			return string.Format("{0} - {1}", SiNumber, SubNumber);
		}
		/// <summary>
		/// Set All the logical Address values from the String
		/// </summary>
		/// <param name="sText">String containing the values</param>
		public void SetString(string sText)
		{
			try
			{
				if (!string.IsNullOrEmpty(sText))
				{
					// SiType cannot contain a dot, since the text is split on every dot.
					string[] SeperateString = sText.Split('.');
					NetID = Convert.ToInt32(SeperateString[0]);
					PanelID = Convert.ToInt32(SeperateString[1]);
					SiType = SeperateString[2];
					SiNumber = Convert.ToInt32(SeperateString[3]);
					SubNumber = Convert.ToInt32(SeperateString[4]);
				}
			}
			catch (FormatException)
			{

			}
			catch (OverflowException)
			{

			}
			catch
			{

			}
		}
		/// <summary>
		/// Set logical Address SiNumber and SubNumber from the String
		/// </summary>
		/// <param name="sText">String containing the values</param>
		public void SetLogicalAddress(string sText)
		{
			try
			{
				if (!string.IsNullOrEmpty(sText))
				{
					// Convert.ToInt32 allows the spaces around the dash, so "12 - 1" gives 12 and
					// 1.
					string[] SeperateString = sText.Split('-');
					SiNumber = Convert.ToInt32(SeperateString[0]);
					SubNumber = Convert.ToInt32(SeperateString[1]);
				}
			}
			catch (FormatException)
			{

			}
			catch (OverflowException)
			{

			}
			catch
			{

			}
		}
		/// <summary>
		/// Set logical Address NetID and PanelId from the String
		/// </summary>
		/// <param name="sText">String containing the values</param>
		public void SetNodeID(string sText)
		{
			try
			{
				if (!string.IsNullOrEmpty(sText))
				{
					// The text is split on every dash, so a negative number is not read as
					// intended.
					string[] SeperateString = sText.Split('-');
					NetID = Convert.ToInt32(SeperateString[0]);
					PanelID = Convert.ToInt32(SeperateString[1]);
				}
			}
			catch (FormatException)
			{

			}
			catch (OverflowException)
			{

			}
			catch
			{

			}
		}
	}
}
