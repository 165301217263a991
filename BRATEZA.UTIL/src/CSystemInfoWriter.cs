/*
 * Dumps WMI system information to a text file. The constructor opens the file, and
 * WriteSystemInformation then queries four WMI classes in turn, writing a header line and then one
 * "Name : Value" line per property. GetSystemInformation flattens every property of every returned
 * instance into one list, which Write prints. WriteSystemInformation closes the writer at the end
 * even on failure, so each instance can write its report only once.
 */
using System.IO;
using System.Collections;
using System.Management;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// This class queries the WMI interface for system information
	/// and writes it into the text file defined in the constructor.
	/// </summary>
	public class CSystemInfoWriter
	{
		#region Data Members

		private StreamWriter m_oWriter = null;

		#endregion

		#region Constructor

		public CSystemInfoWriter(string sFileName)
		{
			// Creates or overwrites the file; the writer stays open until WriteSystemInformation
			// closes it.
			m_oWriter = new StreamWriter(sFileName);
		}

		#endregion

		#region Private Function Members

		private void Write(StreamWriter oWriter, ArrayList oDataCollection)
		{
			foreach (PropertyData data in oDataCollection)
			{
				// Stays empty when a property value is null, because ToString then throws and the
				// catch ignores it.
				string sValue = "";
				try
				{
					sValue = data.Value.ToString();
				}
				catch
				{
					//	no exception handling required
				}
				oWriter.WriteLine(data.Name + " : " + sValue);
			}
		}

		private ArrayList GetSystemInformation(string sQueryObject)
		{
			ArrayList oDataCollection = new ArrayList();
			try
			{
				// If the query fails, the catch returns whatever was collected so far, possibly an
				// empty list, so that section prints no lines.
				ManagementObjectSearcher oSearcher = new ManagementObjectSearcher("SELECT * FROM " + sQueryObject);
			
				foreach (ManagementObject obj in oSearcher.Get() )           
				{     
					foreach(PropertyData oProperty in obj.Properties)
					{
						oDataCollection.Add(oProperty);
					}
				} 
			}
			catch
			{
				//	no exception  handling required
			}

			return oDataCollection;
		}

		#endregion

		#region Public Function Members

		public void WriteSystemInformation()
		{
			try
			{
				m_oWriter.WriteLine("----------------------------------Operating System------------------------------");
				this.Write(m_oWriter, this.GetSystemInformation("Win32_OperatingSystem"));

				m_oWriter.WriteLine("----------------------------------Disk Drive------------------------------");
				this.Write(m_oWriter, this.GetSystemInformation("Win32_DiskDrive"));

				m_oWriter.WriteLine("----------------------------------Processor------------------------------");
				this.Write(m_oWriter, this.GetSystemInformation("Win32_Processor"));

				m_oWriter.WriteLine("----------------------------------Computer System------------------------------");
				this.Write(m_oWriter, this.GetSystemInformation("Win32_ComputerSystem"));

				m_oWriter.Close();
			}
			catch
			{
				m_oWriter.Close();
			}
		}

		#endregion
	}
}
