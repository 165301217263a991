/*
 * Provides static helpers for the history viewer's data layer. The helpers convert between
 * DateTime values and whole-second offsets from a base tick count, and define the fixed column
 * layout of the history DataTable. They also build a title naming the network group and node of
 * one or more history files. The title comes from a .wtd XML file when one is found; otherwise it
 * is cut out of the dash-separated file name, and the Single variants also store a matching
 * Description in the shared panel overview settings. Smaller helpers set a status bar item's text
 * and open a help topic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using System.Xml.Linq;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Drawing;

namespace Ixdalin.HistoryViewer.Data
{
	/// <summary>
	/// Helper class that is used to perform some common operations
	/// </summary>
	/// <EFID>00ef9a3c-18b0-4cfe-8bf8-2710a5ca8201
	/// </EFID>
	/// 
	public sealed class CHelper
	{
		#region Public methods

		/// <summary>
		/// Returns the Ixdalin date time based on the given ticks and the base date time
		/// </summary>
		/// <param name="lTicks"></param>
		/// <param name="lBaseDateTimeTicks"></param>
		/// <param name="bConvertToLocalTime">True if the ticks have to be converted to local time</param>
		/// <returns></returns>
		/// <EFID>b532211b-1269-4a8a-9e09-da0bbdda1cf1
		/// </EFID>
		public static DateTime GetIxdalinDateTime(long lTicks, long lBaseDateTimeTicks, bool bConvertToLocalTime)
		{
			// lBaseDateTimeTicks is in DateTime ticks (100 ns units), while lTicks counts whole
			// seconds, hence the multiplication by 10,000,000 ticks per second; for example,
			// lTicks = 90 adds 900,000,000 ticks, which is one and a half minutes.
			DateTime tempDateTime = new DateTime(lBaseDateTimeTicks);

			TimeSpan tempTimeSpan = new TimeSpan(lTicks * 10000000);
			tempDateTime = tempDateTime.Add(tempTimeSpan);
			// The constructed DateTime has Kind Unspecified, which ToLocalTime treats as UTC, so
			// the stored values are taken to be UTC.
			if (bConvertToLocalTime)
				tempDateTime = tempDateTime.ToLocalTime();
			return tempDateTime;
		}


		/// <summary>
		/// Returns the Ixdalin date time ticks based on the given date time and the base date time.
		/// </summary>
		/// <param name="oDateTime"></param>
		/// <param name="oBaseDateTime"></param>
		/// <param name="bLocalTimeFormat">True if the date time has to be converted to universal time first</param>
		/// <returns></returns>
		/// <EFID>fddde57b-05f0-452c-804b-3022e74821c0
		/// </EFID>
		public static long GetIxdalinDateTimeTicks(DateTime oDateTime, DateTime oBaseDateTime, bool bLocalTimeFormat)
		{
			long lValue = 0;
			// Wrapping the base ticks in a TimeSpan makes Subtract return a DateTime whose Ticks
			// is just the difference from the base; a date earlier than the base makes Subtract
			// throw ArgumentOutOfRangeException.
			TimeSpan baseTicks = new TimeSpan(oBaseDateTime.Ticks);
			DateTime result;
			if (bLocalTimeFormat)
			{
				// The local time is turned into UTC first so the result matches the UTC values
				// that GetIxdalinDateTime expects.
				result = oDateTime.ToUniversalTime();
				result = result.Subtract(baseTicks);
				// Integer division drops fractions of a second, so a round trip through
				// GetIxdalinDateTime loses sub-second precision.
				lValue = (result.Ticks) / 10000000;
			}
			else
			{
				// Here the date is used as given, with no change of kind; a date 90.7 seconds
				// after the base gives 907,000,000 ticks, which divides down to 90.
				result = oDateTime.Subtract(baseTicks);
				lValue = (result.Ticks) / 10000000;
			}
			return lValue;
		}

		/// <summary>
		/// Creates the datacolumns of the given history data table 
		/// </summary>
		/// <param name="oTable">The data table to be created</param>
		/// <EFID>228a4b1e-3925-4600-8ea0-9ded427c3224
		/// </EFID>
		public static void DataColumnsHistory(DataTable oTable)
		{
			// The expression columns are computed by the DataTable from other columns of the same
			// row; the referenced columns have no type and so default to string, which makes '+'
			// concatenate, so siNumber "12" and siSubNumber "3" give "12.3".
			DataColumn logicalAddressMax = new DataColumn("logicalAddressMax");
			logicalAddressMax.Expression = "[siNumber]+'.'+[siSubNumber]";

			DataColumn nodeIDMax = new DataColumn("nodeIDMax");
			nodeIDMax.Expression = "[netID]+'.'+[panelID]";

			DataColumn physicalAddressMax = new DataColumn("physicalAddressMax");
			physicalAddressMax.Expression = "[moduleNumber]+'.'+[loopNumber]+'.'+[deviceNumber]+'.'+[portNumber]";

			// The expression columns appear after every column they reference, so those names
			// already exist when they are added. Columns given a type compare as dates or numbers;
			// the rest hold strings. Calling this twice on the same table throws because column
			// names must be unique.
			oTable.Columns.AddRange(new DataColumn[]
										{   
											new DataColumn("time"),
											new DataColumn("timeDisplay", System.Type.GetType("System.DateTime")),
											new DataColumn("entryNumber", System.Type.GetType("System.Int32")),
											new DataColumn("panelID"),
											new DataColumn("netID"),
											new DataColumn("nodeID"),
											new DataColumn("siType"),
											new DataColumn("deviceType"),
											new DataColumn("siNumber"),
											new DataColumn("siSubNumber"),
											new DataColumn("logicalAddress"),
											new DataColumn("moduleNumber"),
											new DataColumn("loopNumber"),
											new DataColumn("deviceNumber"),
											new DataColumn("portNumber"),
											new DataColumn("physicalAddress"),
											new DataColumn("text"),
											new DataColumn("type"),
											new DataColumn("typeDisplay"),
											new DataColumn("nodeIDDisplay", System.Type.GetType("System.Int32")),
											new DataColumn("logicalAddressDisplay", System.Type.GetType("System.Int64")),
											new DataColumn("physicalAddressDisplay", System.Type.GetType("System.Int64")),
											new DataColumn("timeMax", System.Type.GetType("System.DateTime")),
											nodeIDMax,
											logicalAddressMax,
											physicalAddressMax,
											new DataColumn("adminType"),
											new DataColumn("adminAction"),
											new DataColumn("reportAction"),
											new DataColumn("additionalInfo"),
											new DataColumn("rowIndex"),
											new DataColumn("eventtypeType"),
											new DataColumn("logicalAddressExport"),
											new DataColumn("physicalAddressExport"),
											new DataColumn("nodeIDExport"),
											new DataColumn("action"),
											new DataColumn("actionDisplay"),
											new DataColumn("operatorID", System.Type.GetType("System.Int32")),
											new DataColumn("operatorIDDisplay"),
											new DataColumn("FileName"),
											new DataColumn("deviceTypeSaved"),
											new DataColumn("adminTypeSaved"),
											new DataColumn("adminActionSaved"),
											new DataColumn("reportActionSaved"),
											new DataColumn("eventSaved"),
											new DataColumn("typeSaved"),
											new DataColumn("ErrorType")
										});
		}

		/// <summary>
		/// Method to retrieve details of Network and Groups from .wtd files.
		/// </summary>
		/// <param name="sFilePath"></param>
		/// <param name="Obsr"></param>
		/// <returns></returns>
		/// <EFID>3a18e580-527c-40dc-ba8c-e2b572afe1d1
		/// </EFID>
		public static string HistoryTittleNode(string sFilePath, List<string> sFileName, CObserver Obsr)
		{
			// sFilePath names the .wtd XML file; sFileName is the list of history file paths, used
			// only when that XML file does not exist.
			List<string> sNode = new List<string>();
			List<string> sContent = sFileName;
			string HistoryTitle = string.Empty;
			StringBuilder AddtoListNode = new StringBuilder();

			if (File.Exists(sFilePath))
			{
				// Every descendant of each top-level element is scanned in document order, so all
				// netGroup and netNode values in the file are collected, not just those of one
				// history file.
				IEnumerable<XNode> allElements = XElement.Load(sFilePath).Nodes();

				foreach (XElement el in allElements)
				{
					foreach (var xele in el.Descendants())
					{
						if (xele.Name == "netGroup" && !string.IsNullOrEmpty(xele.Value))
						{
							AddtoListNode.Append(xele.Value + ".");
						}

						if (xele.Name == "netNode" && !string.IsNullOrEmpty(xele.Value))
						{
							AddtoListNode.Append(xele.Value + ",");
						}
					}
				}
				if (!string.IsNullOrEmpty(AddtoListNode.ToString()))
				{
					// The last character is always a trailing separator; for example, netGroup
					// "2", netNode "5" and netNode "7" build "2.5,7,", which is cut to "2.5,7"
					// before the resource prefix is added.
					AddtoListNode.Remove(AddtoListNode.Length - 1, 1);
					HistoryTitle = string.Format("{0} {1}", Obsr.GetResource(ResourceIdType.HistoryNodeMsg), AddtoListNode);
				}
				else
				{
					HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
				}
			}
			else
			{
				// Each path is cut after its last backslash and split on '-'; when the
				// second-to-last piece contains a dot, the second piece is the node, so
				// "x-N3-1.2-end" adds "N3". An empty list leaves the title as string.Empty.
				foreach (var data in sContent)
				{
					List<string> contentList = new List<string>();
					foreach (var x in data.Split('\\'))
					{
						contentList.Add(x);
					}
					string FName1 = contentList[contentList.Count - 1].ToString();
					string[] sArray = FName1.Split('-');
					contentList = new List<string>();
					foreach (var x in sArray)
					{
						contentList.Add(x);
					}
					if (contentList.Count > 1)
					{
						if (contentList[contentList.Count - 2].Contains('.'))
						{
							sNode.Add(contentList[1]);
						}
					}
					// The title is rebuilt after every file, so the result after the last file
					// lists the nodes collected from all files.
					if (sNode.Count > 0)
					{
						string History = string.Join(",", sNode.ToArray());
						HistoryTitle = string.Format("{0} {1}", Obsr.GetResource(ResourceIdType.HistoryNodeMsg), History);
					}
					else
					{
						HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
					}
				}
			}
			return HistoryTitle;
		}

		/// <summary>
		/// Builds the group.node title for one history file. It looks in the file's own directory
		/// for .wtd files (top level only) and reads the first one returned. If there is no
		/// directory part, no .wtd file, or no matching data, the title falls back to the node
		/// piece of the dash-separated file name. Directory.GetFiles throws if the directory does
		/// not exist.
		/// </summary>
		public static string HistoryTittleNodeSingle(string sFileName, CObserver Obsr)
		{
			List<string> sNode = new List<string>();
			string HistoryTitle = string.Empty;
			foreach (var x in sFileName.Split('\\'))
			{
				sNode.Add(x);
			}

			string FName1 = sNode[sNode.Count - 1].ToString();       // Extract File Name
			StringBuilder WTDFilePath = new StringBuilder();
			for (int i = 0; i <= sNode.Count - 2; i++)               // Combine path without File Name                            
			{
				WTDFilePath.Append(sNode[i] + @"\");
			}

			List<string> fileNames = new List<string>();             // Getting File Name
			// A path with no backslash leaves the directory empty, so no search is done and the
			// file-name fallback below is used.
			if (!string.IsNullOrEmpty(WTDFilePath.ToString()))
			{
				fileNames = System.IO.Directory.GetFiles(WTDFilePath.ToString(), "*.wtd", SearchOption.TopDirectoryOnly).ToList();
			}

			if (fileNames.Count > 0)
			{
				string sFilePath = fileNames[0];
				Boolean PathMatch = false;

				if (File.Exists(sFilePath))
				{
					IEnumerable<XNode> allElements = XElement.Load(sFilePath).Nodes();

					CPanelOverviewWindowSettings tmpPanelOverviewSettings = Obsr.GetData(CPreference.PanelOverviewSettingsName) as CPanelOverviewWindowSettings;

					StringBuilder AddtoListNode = new StringBuilder();

					foreach (XElement el in allElements)
					{
						foreach (var xele in el.Descendants())
						{
							// Each Path element switches matching on or off, so the netGroup,
							// netNode and Description elements that follow count only while the
							// latest Path equals sFileName exactly (case-sensitive). The flag
							// carries across top-level elements.
							if (xele.Name == "Path")
							{
								if (xele.Value == sFileName)
								{
									PathMatch = true;
								}
								else
								{
									PathMatch = false;
								}
							}
							if (PathMatch)
							{
								if (xele.Name == "netGroup" && !string.IsNullOrEmpty(xele.Value))
								{
									AddtoListNode.Append(xele.Value + ".");
								}

								if (xele.Name == "netNode" && !string.IsNullOrEmpty(xele.Value))
								{
									// netNode is appended with no separator, so group "2" and node
									// "5" give "2.5".
									AddtoListNode.Append(xele.Value);
								}

								// The first Description found for this file is kept in the shared
								// panel overview settings, keyed by the full file path; the
								// ContainsKey check stops a second Add for the same key from
								// throwing.
								if (xele.Name == "Description" && !string.IsNullOrEmpty(xele.Value) && !tmpPanelOverviewSettings.MetaInfo.ContainsKey(sFileName))
								{
									tmpPanelOverviewSettings.MetaInfo.Add(sFileName, xele.Value);
								}
							}

						}
					}
					if ((!string.IsNullOrEmpty(AddtoListNode.ToString())))
					{
						// Unlike HistoryTittleNode, the title here is the bare group.node text
						// with no resource prefix.
						HistoryTitle = string.Format("{0}", AddtoListNode);
					}
					else
					{
						// No matching data was found in the .wtd file, so the node is taken from
						// the file name as in HistoryTittleNode: "x-N3-1.2-end" gives "N3", and
						// fewer than two pieces or no dot in the second-to-last piece give the
						// not-available text.
						string Fname = FName1;              // Modify File Name  (123.456\1233304.WTE\20090928-001216.045-S001-Node12.wth)
						string[] sArray = Fname.Split('-');
						sNode = new List<string>();
						foreach (var x in sArray)
						{
							sNode.Add(x);
						}
						if (sNode.Count > 1)
						{
							if (sNode[sNode.Count - 2].Contains('.'))
							{
								HistoryTitle = string.Format("{0}", sNode[1]);
							}
							else
							{
								HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
							}
						}
						else
						{
							HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
						}

					}
				}
				else
				{
					// Same file-name fallback, used when the chosen .wtd path does not exist.
					string Fname = FName1;              // Modify File Name  (123.456\1233304.WTE\20090928-001216.045-S001-Node12.wth)
					string[] sArray = Fname.Split('-');
					sNode = new List<string>();
					foreach (var x in sArray)
					{
						sNode.Add(x);
					}
					if (sNode.Count > 1)
					{
						if (sNode[sNode.Count - 2].Contains('.'))
						{
							HistoryTitle = string.Format("{0}", sNode[1]);
						}
						else
						{
							HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
						}
					}
					else
					{
						HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
					}
				}
			}

			else
			{
				// Same file-name fallback, used when no .wtd file was found or the path has no
				// directory part.
				string Fname = FName1;              // Modify File Name  (123.456\1233304.WTE\20090928-001216.045-S001-Node12.wth)
				string[] sArray = Fname.Split('-');
				sNode = new List<string>();
				foreach (var x in sArray)
				{
					sNode.Add(x);
				}
				if (sNode.Count > 1)
				{
					if (sNode[sNode.Count - 2].Contains('.'))
					{
						HistoryTitle = string.Format("{0}", sNode[1]);
					}
					else
					{
						HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
					}
				}
				else
				{
					HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
				}
			}
			return HistoryTitle;

		}


		/// <summary>
		/// Function used to show History Panel Single Details
		/// </summary>
		/// <param name="sFileName"></param>
		/// <param name="Obsr"></param>
		/// <returns></returns>
		/// <EFID>c5c8c3ec-cf9d-4da6-a740-c523032ad196
		/// </EFID>
		public static string HistoryPanelNodeSingle(string sFileName, CObserver Obsr)
		{
			// Works like HistoryTittleNodeSingle, but the title starts with the path segment two
			// levels above the file name; for "123.456\1233304.WTE\name.wth" that is "123.456",
			// followed by "Node" and the node. The path therefore needs at least three
			// backslash-separated segments, or indexing sArray1 throws.
			List<string> sNode = new List<string>();
			string HistoryTitle = string.Empty;

			string[] sArray1 = sFileName.Split('\\');
			foreach (var x in sArray1)
			{
				sNode.Add(x);
			}

			string FName1 = sNode[sNode.Count - 1].ToString();       // Extract File Name
			StringBuilder WTDFilePath = new StringBuilder();
			for (int i = 0; i <= sNode.Count - 2; i++)               // Combine path without File Name                            
			{
				WTDFilePath.Append(sNode[i] + @"\");
			}

			List<string> fileNames = new List<string>();                 // Getting File Name   
			if (!string.IsNullOrEmpty(WTDFilePath.ToString()))
			{
				fileNames = System.IO.Directory.GetFiles(WTDFilePath.ToString(), "*.wtd", SearchOption.TopDirectoryOnly).ToList();
			}

			if (fileNames.Count > 0)
			{
				string sFilePath = fileNames[0];
				Boolean PathMatch = false;

				if (File.Exists(sFilePath))
				{
					IEnumerable<XNode> allElements = XElement.Load(sFilePath).Nodes();

					CPanelOverviewWindowSettings tmpPanelOverviewSettings = Obsr.GetData(CPreference.PanelOverviewSettingsName) as CPanelOverviewWindowSettings;

					StringBuilder AddtoListNode = new StringBuilder();

					foreach (XElement el in allElements)
					{
						foreach (var xele in el.Descendants())
						{
							if (xele.Name == "Path")
							{
								if (xele.Value == sFileName)
								{
									PathMatch = true;
								}
								else
								{
									PathMatch = false;
								}
							}
							if (PathMatch)
							{
								if (xele.Name == "netGroup" && !string.IsNullOrEmpty(xele.Value))
								{
									AddtoListNode.Append(xele.Value + ".");
								}

								if (xele.Name == "netNode" && !string.IsNullOrEmpty(xele.Value))
								{
									AddtoListNode.Append(xele.Value);
								}

								if (xele.Name == "Description" && !string.IsNullOrEmpty(xele.Value) && !tmpPanelOverviewSettings.MetaInfo.ContainsKey(sFileName))
								{
									tmpPanelOverviewSettings.MetaInfo.Add(sFileName, xele.Value);
								}
							}
						}
					}
					if ((!string.IsNullOrEmpty(AddtoListNode.ToString())))
					{
						// sArray1 still holds the original path segments, because sNode was reused
						// only in the fallback branches.
						HistoryTitle = string.Format("{0} {1}  {2} ", sArray1[sArray1.Length - 3], "Node", AddtoListNode);
					}
					else
					{
						// Unlike HistoryTittleNodeSingle, a .wtd file without matching data gives
						// the not-available text here instead of falling back to the file name.
						HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
					}
				}
				else
				{
					string Fname = FName1;              // Modify File Name  (123.456\1233304.WTE\20090928-001216.045-S001-Node12.wth)
					string[] sArray = Fname.Split('-');
					sNode = new List<string>();
					foreach (var x in sArray)
					{
						sNode.Add(x);
					}
					if (sNode.Count > 1)
					{
						if (sNode[sNode.Count - 2].Contains('.'))
						{
							HistoryTitle = string.Format("{0}  {1}  {2}", sArray1[sArray1.Length - 3], "Node", sNode[1]);
						}
						else
						{
							HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
						}
					}
					else
					{
						HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
					}
				}
			}

			else
			{
				string Fname = FName1;              // Modify File Name  (123.456\1233304.WTE\20090928-001216.045-S001-Node12.wth)
				string[] sArray = Fname.Split('-');
				sNode = new List<string>();
				foreach (var x in sArray)
				{
					sNode.Add(x);
				}
				if (sNode.Count > 1)
				{
					if (sNode[sNode.Count - 2].Contains('.'))
					{
						HistoryTitle = string.Format("{0} {1} {2}", sArray1[sArray1.Length - 3], "Node", sNode[1]);
					}
					else
					{
						HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
					}
				}
				else
				{
					HistoryTitle = Obsr.GetResource(ResourceIdType.HistoryNodeNotAvailable);
				}
			}
			return HistoryTitle;

		}
		/// <summary>
		/// Set the status bar text
		/// </summary>
		/// <param name="oStatusItem">toollstripitem in which text has to be set</param>
		/// <param name="sText">text</param>
		/// <EFID>b2e09a51-9eae-4ffc-9b6a-f918651a99df
		/// </EFID>
		public static void SetStatusText(ToolStripItem oStatusItem, string sText)
		{
			try
			{
				// The measured widths are not used; the item's text is set whether or not
				// measuring throws.
				SizeF Size = oStatusItem.Owner.CreateGraphics().MeasureString(sText, oStatusItem.Owner.Font);
				int width = oStatusItem.Width;
				int stringWidth = (int)Size.Width;
				oStatusItem.Text = sText;
			}
			catch
			{
				oStatusItem.Text = sText;
			}
		}

		/// <summary>
		/// Calls appropriate help files using the topic and helpfile
		/// </summary>
		/// <param name="oParent">Parent</param>
		/// <param name="sHelpFile">helpfile</param>
		/// <param name="sTopic">Topic</param>
		/// <EFID>377fc535-b5b1-4e20-95a2-d129e426f76b
		/// </EFID>
		public void ShowHelp(Control oParent, string sHelpFile, string sTopic)
		{
			// Help.ShowHelp with HelpNavigator.Topic opens sTopic in sHelpFile; any failure, such
			// as a missing help file, is swallowed, so nothing is shown. This is the one instance
			// method, so callers need a CHelper object.
			try
			{
				Help.ShowHelp(oParent, sHelpFile,
				   HelpNavigator.Topic, sTopic);
			}
			catch
			{
				// Do nothing
			}

		}
		#endregion
	}
}
