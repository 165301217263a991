using System;

namespace Ixdalin.HistoryViewer.Data
{
	/// <summary>
	/// Physical address which represents the event occured at unit level
	/// consist of Module number,Loop number,Device number and port Number
	/// </summary>
	[Serializable]
	public class CPhysicalAddress
	{
		private int m_iModuleNumber = 0;
		private int m_iLoopNumber = 0;
		private int m_iDeviceNumber = 0;
		private int m_iPortNumber = 0;

		/// <summary>
		/// ModuleNumber
		/// </summary>
		public int ModuleNumber
		{
			get { return m_iModuleNumber; }
			set { m_iModuleNumber = value; }
		}
		/// <summary>
		/// LoopNumber
		/// </summary>
		public int LoopNumber
		{
			get { return m_iLoopNumber; }
			set { m_iLoopNumber = value; }
		}
		/// <summary>
		/// DeviceNumber
		/// </summary>
		public int DeviceNumber
		{
			get { return m_iDeviceNumber; }
			set { m_iDeviceNumber = value; }
		}
		/// <summary>
		/// Port Number
		/// </summary>
		public int PortNumber
		{
			get { return m_iPortNumber; }
			set { m_iPortNumber = value; }
		}
		/// <summary> 
		/// Converts all the values in the structure to a single string.
		/// </summary>
		/// <returns>Structure contents as single string.</returns>
		public string ToString(char Seperator)
		{
			return string.Format("{0}{1}{2}{3}{4}{5}{6}", ModuleNumber, Seperator, LoopNumber, Seperator, DeviceNumber, Seperator, PortNumber);
		}
		/// <summary>
		/// Set All the values from the String
		/// </summary>
		/// <param name="sText">String containing the values</param>
		public void SetString(string sText, char Seperator)
		{
			try
			{
				if (!string.IsNullOrEmpty(sText))
				{
					string[] SeperateString = sText.Split(Seperator);
					ModuleNumber = Convert.ToInt32(SeperateString[0]);
					LoopNumber = Convert.ToInt32(SeperateString[1]);
					DeviceNumber = Convert.ToInt32(SeperateString[2]);
					PortNumber = Convert.ToInt32(SeperateString[3]);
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
