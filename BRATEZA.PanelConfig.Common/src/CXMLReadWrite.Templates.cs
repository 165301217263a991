using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using BRATEZA.PanelConfig.Common.ConfigurationTemplates;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The configuration templates (saved parts of a configuration the user adds again later): each
	/// template is a file of the templates folder (IEnvironment.TemplatesFullPath) holding its nodes
	/// below a TEMPLATE root, and the folder's control file TemplateControlFile lists the templates
	/// with what they apply to (one TEMPLATE element per template, with the CConfigTemplateInfo
	/// attributes).
	/// </summary>
	public partial class CXMLReadWrite
	{
		public static string TemplateControlFile = "TemplateControl.xml";

		private string TemplatesFolder => m_oEnv.TemplatesFullPath ?? string.Empty;

		/// <summary>
		/// The templates of the control file, by upper-cased relative file name.
		/// </summary>
		public void GetAllTemplates(ref SortedList oAllTemplates)
		{
			oAllTemplates = new SortedList();
			var oDocument = Load(Path.Combine(TemplatesFolder, TemplateControlFile));
			foreach (var oElement in oDocument?.DocumentElement?.ChildNodes.OfType<XmlElement>() ?? Enumerable.Empty<XmlElement>())
			{
				Enum.TryParse(oElement.GetAttribute(CConfigTemplateInfo.Tag_ApplicableFor), out ApplicableFor eApplicableFor);
				var oInfo = new CConfigTemplateInfo(oElement.GetAttribute(CConfigTemplateInfo.Tag_RelativeFileName), eApplicableFor,
					oElement.GetAttribute(CConfigTemplateInfo.Tag_NodeNameOrNodeType), oElement.GetAttribute(CConfigTemplateInfo.Tag_Modifier),
					oElement.GetAttribute(CConfigTemplateInfo.Tag_Description), false);
				oAllTemplates[oInfo.RelativeFileName.ToUpper()] = oInfo;
			}
		}

		/// <summary>
		/// Saves the nodes as the template file and lists the template in the control file (a
		/// template of the same file name is replaced).
		/// </summary>
		public void AddNewTemplate(string sRelativeFileName, ApplicableFor eApplicableFor, string sNodeNameOrNodeType, string sModifier,
			string sDescription, IConfigurationNode oMainTreeNode, IConfigurationNode[] oNodesToSave, SortedList oAllTemplates)
		{
			Directory.CreateDirectory(TemplatesFolder);
			GetAllTemplates(ref oAllTemplates);
			var sFileName = sRelativeFileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? sRelativeFileName : sRelativeFileName + ".xml";
			using (m_oWriter = new StreamWriter(Path.Combine(TemplatesFolder, sFileName), false, new UTF8Encoding(false)))
			{
				m_oWriter.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
				m_oWriter.WriteLine("<TEMPLATE>");
				foreach (var oNode in oNodesToSave.Where(oNode => oNode != null))
				{
					WriteNode(oNode, 1);
				}
				m_oWriter.WriteLine("</TEMPLATE>");
			}
			m_oWriter = null;
			oAllTemplates[sRelativeFileName.ToUpper()] = new CConfigTemplateInfo(sRelativeFileName, eApplicableFor, sNodeNameOrNodeType, sModifier, sDescription, false);
			WriteControlFile(oAllTemplates);
		}

		/// <summary>
		/// Removes the template: its file and its entry of the control file.
		/// </summary>
		public void RemoveTemplate(string sRelativeFileName)
		{
			SortedList oAllTemplates = null;
			GetAllTemplates(ref oAllTemplates);
			RemoveTemplate(sRelativeFileName, oAllTemplates);
		}

		/// <summary>
		/// Removes the template from the list of templates (by its upper-cased name) and from the
		/// folder; the control file then lists the rest of the list.
		/// </summary>
		public void RemoveTemplate(string sRelativeFileName, SortedList oAllTemplates)
		{
			oAllTemplates.Remove(sRelativeFileName.ToUpper());
			var sFile = TemplateFile(sRelativeFileName);
			if (File.Exists(sFile))
			{
				File.Delete(sFile);
			}
			WriteControlFile(oAllTemplates);
		}

		/// <summary>
		/// The nodes of the template, read as nodes that may go below oScope.
		/// </summary>
		public bool ReadTemplate(string sRelativeFileName, IConfigurationNode oScope, ArrayList oNodes)
		{
			return ReadSetOfNodes(oScope, oNodes, TemplateFile(sRelativeFileName));
		}

		private string TemplateFile(string sRelativeFileName)
		{
			return Path.Combine(TemplatesFolder, sRelativeFileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase) ? sRelativeFileName : sRelativeFileName + ".xml");
		}

		private void WriteControlFile(SortedList oAllTemplates)
		{
			var oDocument = new XmlDocument();
			var oRoot = oDocument.AppendChild(oDocument.CreateElement("TEMPLATES"));
			foreach (CConfigTemplateInfo oInfo in oAllTemplates.Values)
			{
				var oElement = oDocument.CreateElement("TEMPLATE");
				oElement.SetAttribute(CConfigTemplateInfo.Tag_RelativeFileName, oInfo.RelativeFileName);
				oElement.SetAttribute(CConfigTemplateInfo.Tag_ApplicableFor, oInfo.ApplicableFor.ToString());
				oElement.SetAttribute(CConfigTemplateInfo.Tag_NodeNameOrNodeType, oInfo.NodeNameOrNodeType);
				oElement.SetAttribute(CConfigTemplateInfo.Tag_Modifier, oInfo.Modifier);
				oElement.SetAttribute(CConfigTemplateInfo.Tag_Description, oInfo.Description);
				oRoot.AppendChild(oElement);
			}
			oDocument.Save(Path.Combine(TemplatesFolder, TemplateControlFile));
		}
	}
}
