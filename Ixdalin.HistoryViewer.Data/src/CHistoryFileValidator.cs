/*
 * Checks parsed history-file XML one element at a time against a fixed table of known element
 * names and the child elements each one expects. The constructor fills the table, and ValidateNode
 * then looks up the element's local name and inspects only its direct children, without descending
 * further. Callers pass the previous result back in, so the first error found across a series of
 * calls is the one that is kept.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Ixdalin.HistoryViewer.Data
{
	internal class CHistoryFileValidator
	{
		/// <summary>
		/// Maps each known element's local name to its expected child names; an empty list means
		/// the element's children are not checked.
		/// </summary>
		Dictionary<string, List<string>> m_oSubTags;
		public CHistoryFileValidator()
		{
			m_oSubTags = new Dictionary<string, List<string>>();
			PopulateTags();
		}
		/// <summary>
		/// Dictionary.Add throws ArgumentException if the same name is added twice, so each tag may
		/// appear as a key only once.
		/// </summary>
		private void PopulateTags()
		{
			m_oSubTags.Add(XmlTags.language, new List<string>());
			m_oSubTags.Add(XmlTags.codePage, new List<string>());
			m_oSubTags.Add(XmlTags.numberOfEntries, new List<string>());

			m_oSubTags.Add(XmlTags.EventData, new List<string> { XmlTags.entryNumber, XmlTags.time, XmlTags.LogicalAddress, XmlTags.PhysicalAddress, XmlTags.ISO_String, XmlTags.eventType });
			m_oSubTags.Add(XmlTags.entryNumber, new List<string>());
			m_oSubTags.Add(XmlTags.time, new List<string>());
			m_oSubTags.Add(XmlTags.LogicalAddress, new List<string> { XmlTags.panelID, XmlTags.netID, XmlTags.siType, XmlTags.siNumber, XmlTags.siSubNumber });
			m_oSubTags.Add(XmlTags.panelID, new List<string>());
			m_oSubTags.Add(XmlTags.netID, new List<string>());
			m_oSubTags.Add(XmlTags.siType, new List<string>());
			m_oSubTags.Add(XmlTags.siNumber, new List<string>());
			m_oSubTags.Add(XmlTags.siSubNumber, new List<string>());
			m_oSubTags.Add(XmlTags.PhysicalAddress, new List<string> { XmlTags.moduleNumber, XmlTags.loopNumber, XmlTags.deviceNumber, XmlTags.portNumber });
			m_oSubTags.Add(XmlTags.moduleNumber, new List<string>());
			m_oSubTags.Add(XmlTags.loopNumber, new List<string>());
			m_oSubTags.Add(XmlTags.deviceNumber, new List<string>());
			m_oSubTags.Add(XmlTags.portNumber, new List<string>());
			m_oSubTags.Add(XmlTags.ISO_String, new List<string> { XmlTags.codePage, XmlTags.text });
			m_oSubTags.Add(XmlTags.text, new List<string>());
			m_oSubTags.Add(XmlTags.eventType, new List<string>());

			m_oSubTags.Add(XmlTags.adminType, new List<string>());
			m_oSubTags.Add(XmlTags.adminAction, new List<string>());
			m_oSubTags.Add(XmlTags.additionalInfo, new List<string>());
			m_oSubTags.Add(XmlTags.operatorID, new List<string>());
			m_oSubTags.Add(XmlTags.AdminData, new List<string> { XmlTags.entryNumber, XmlTags.time, XmlTags.adminType, XmlTags.LogicalAddress, XmlTags.PhysicalAddress, XmlTags.ISO_String, XmlTags.adminAction, XmlTags.additionalInfo, XmlTags.operatorID });

			m_oSubTags.Add(XmlTags.ReportAdminData, new List<string> { XmlTags.entryNumber, XmlTags.time, XmlTags.LogicalAddress, XmlTags.PhysicalAddress, XmlTags.ISO_String, XmlTags.reportAction, XmlTags.eventType, XmlTags.operatorID });
			m_oSubTags.Add(XmlTags.reportAction, new List<string>());
		}
		/// <summary>
		/// Returns None, MissingAttribute or UnknownAttribute for a single element; it does not
		/// recurse into the children it checks.
		/// </summary>
		public ValidationErrors ValidateNode(XElement oNavigator, ValidationErrors oPreviousError)
		{
			ValidationErrors eError = ValidationErrors.None;
			// Once an error has been reported, it is returned unchanged and the element is not
			// examined.
			if (oPreviousError == ValidationErrors.None)
			{
				if (m_oSubTags.ContainsKey(oNavigator.Name.LocalName))
				{
					List<string> oSubTags = m_oSubTags[oNavigator.Name.LocalName];
					IEnumerable<XNode> oAttList = oNavigator.Nodes();
					// Leaf tags such as entryNumber have empty lists, so their text content and
					// any children are accepted.
					if (oSubTags != null && oSubTags.Count > 0)
					{
						// The count covers every node, including text and comments, so
						// LogicalAddress with four child elements against five expected names
						// gives MissingAttribute.
						if (oSubTags.Count > oAttList.Count())
							eError = ValidationErrors.MissingAttribute;
						else
						{
							int i = 0;
							// A child node that is text or a comment is not an element and fails.
							foreach (XNode oChild in oNavigator.Nodes())
							{
								XElement oNode = oChild as XElement;
								// A child passes if it matches the expected name at its position
								// or appears anywhere in the list, so out-of-order, repeated or
								// extra listed children all pass, e.g. siType before panelID.
								if (oNode == null || ((i >= oSubTags.Count || oNode.Name.LocalName != oSubTags[i]) && !(oSubTags.Contains(oNode.Name.LocalName))))
								{
									eError = ValidationErrors.UnknownAttribute;
									break;
								}
								i++;
							}
						}
					}
				}
				else
					eError = ValidationErrors.UnknownAttribute;
			}
			else
				eError = oPreviousError;
			return eError;
		}
	}
}
