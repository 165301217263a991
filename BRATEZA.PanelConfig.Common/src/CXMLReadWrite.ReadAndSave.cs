using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common
{
	/// <summary>
	/// The configuration file: one element per node (its tag is the save name of the node), the
	/// properties of the node as child elements holding their values (a multiple property
	/// repeats its element), the sub-nodes as further child elements. The derived reader-writer
	/// of a panel family hooks into loading and saving through the protected virtual members.
	/// </summary>
	public partial class CXMLReadWrite
	{
		protected IEnvironment m_oEnv;

		protected CExtendedHelperClass m_oHelperClass = new CExtendedHelperClass();

		/// <summary>
		/// The dependency manager of the environment (the panel family's rules run on load and save).
		/// </summary>
		protected CDependencyManager m_oDependencyManager => m_oEnv.DependencyManager;

		/// <summary>
		/// Character sets of the saved file by language code (see GetEncodingInformation).
		/// </summary>
		protected SortedList m_oEncodingStrings = new SortedList();

		protected StreamWriter m_oWriter;

		/// <summary>
		/// The first reader/writer of an environment is its XMLReadWrite object from the start (see CAddition).
		/// </summary>
		public CXMLReadWrite(IEnvironment Env)
		{
			m_oEnv = Env;
			m_oEnv.AttachIfNone(CEnvironmentClassKeys.XMLReadWrite, this);
		}

		/// <summary>
		/// The language code whose character set the next save uses.
		/// </summary>
		public string EncodingModifier { get; set; }

		/// <summary>
		/// Save in UTF-8 instead of the character set of the language.
		/// </summary>
		public bool UseGenericEncoding { get; set; } = true;

		/// <summary>
		/// Set while a file of another language than the program's is read.
		/// </summary>
		public bool LanguageIdsDifferent { get; set; }

		/// <summary>
		/// The character set of the language, UTF-8 for a language without one of its own.
		/// </summary>
		protected string GetEncodingInformation(string sLanguage)
		{
			return sLanguage != null && m_oEncodingStrings.ContainsKey(sLanguage) ? (string)m_oEncodingStrings[sLanguage] : Encoding.UTF8.WebName;
		}

		#region hooks

		protected virtual void WriteRootNode()
		{
			m_oWriter.WriteLine("<CONFIGURATION>");
		}

		protected virtual void HandleAttributes(IConfigurationNode node, XmlNode xmlNode)
		{
		}

		protected virtual void HandleAttributes(IConfigurationNode oNode, XmlAttributeCollection oAttributeCollection)
		{
		}

		protected virtual void FormOpeningLine(IConfigurationNode oCurrentNode, ref string sLine)
		{
		}

		protected virtual void ProcessCTreeNodeStrucOnLoad(List<IConfigurationNode> oList, bool bSingleNodeOnly, IConfigurationNode oScope)
		{
		}

		protected virtual void ProcessCTreeNodeStrucBeforeSave(IConfigurationNode oScope)
		{
		}

		protected virtual void ProcessCTreeNodeStrucOnSave(IConfigurationNode oScope)
		{
		}

		#endregion

		#region reading

		/// <summary>
		/// Reads the nodes of the configuration file (the elements below its root) into oList.
		/// </summary>
		public virtual bool ReadConfigurationXMLFile(List<IConfigurationNode> oList, string sFileName, bool bSingleNodeOnly)
		{
			var oDocument = Load(sFileName);
			if (oDocument?.DocumentElement == null)
			{
				return false;
			}
			foreach (XmlElement oElement in oDocument.DocumentElement.ChildNodes.OfType<XmlElement>())
			{
				var oNode = ReadNode(oElement, null);
				if (oNode != null)
				{
					oList.Add(oNode);
				}
			}
			ProcessCTreeNodeStrucOnLoad(oList, bSingleNodeOnly, null);
			return oList.Count > 0;
		}

		/// <summary>
		/// Makes the nodes read from a file (into another configuration than the one shown) ready to
		/// be shown: the display names of the branch are worked out.
		/// </summary>
		public void ConvertTreeViewBeforeDisplay(IConfigurationNode oNode)
		{
			if (oNode == null)
			{
				return;
			}
			oNode.UpdateDisplayName();
			foreach (var oSubNode in oNode.m_oSubNodes)
			{
				ConvertTreeViewBeforeDisplay(oSubNode);
			}
		}

		/// <summary>
		/// Reads the nodes of the file (the elements below its root) as nodes that may be placed
		/// below oScope; they are not placed there.
		/// </summary>
		public bool ReadSetOfNodes(IConfigurationNode oScope, ArrayList oNodes, string sFileName)
		{
			var oDocument = Load(sFileName);
			if (oDocument?.DocumentElement == null)
			{
				return false;
			}
			foreach (XmlElement oElement in oDocument.DocumentElement.ChildNodes.OfType<XmlElement>())
			{
				var oNode = ReadNode(oElement, oScope);
				if (oNode != null)
				{
					oNode.m_oParent = null;
					oNodes.Add(oNode);
				}
			}
			return true;
		}

		private static XmlDocument Load(string sFileName)
		{
			if (string.IsNullOrEmpty(sFileName) || !File.Exists(sFileName))
			{
				return null;
			}
			var oDocument = new XmlDocument();
			oDocument.Load(sFileName);
			return oDocument;
		}

		/// <summary>
		/// The node of the element: created from the definition with the element's save name
		/// (the one allowed below oParent where several share it), with the values of the
		/// property elements and the nodes of the other elements below it.
		/// </summary>
		protected IConfigurationNode ReadNode(XmlElement oElement, IConfigurationNode oParent)
		{
			var oDefaultNode = FindDefinition(oElement.Name, oParent);
			if (oDefaultNode == null)
			{
				return null;
			}
			var oNode = m_oEnv.NodeCreator.CreateNode(oDefaultNode);
			oNode.m_oParent = oParent;
			HandleAttributes(oNode, oElement);
			HandleAttributes(oNode, oElement.Attributes);
			var oMultiple = new Dictionary<string, ArrayList>();
			foreach (XmlElement oChild in oElement.ChildNodes.OfType<XmlElement>())
			{
				if (oNode.GetPropertyPosition(oChild.Name) >= 0 && !oChild.ChildNodes.OfType<XmlElement>().Any())
				{
					if (oNode.GetCustomPropertyModifier(oChild.Name)?.Multiple ?? false)
					{
						if (!oMultiple.TryGetValue(oChild.Name, out var oValues))
						{
							oMultiple[oChild.Name] = oValues = new ArrayList();
						}
						oValues.Add(oChild.InnerText);
					}
					else
					{
						oNode.SetPropertyValue(oChild.Name, oChild.InnerText);
					}
					continue;
				}
				var oSubNode = ReadNode(oChild, oNode);
				if (oSubNode != null)
				{
					oNode.AddNode(oSubNode);
				}
			}
			foreach (var oPair in oMultiple)
			{
				oNode.SetMultiplePropertyValues(oPair.Key, oPair.Value);
			}
			return oNode;
		}

		private IDefaultConfigurationNode FindDefinition(string sSaveName, IConfigurationNode oParent)
		{
			if (m_oEnv.m_oDefaultNodesTable.TryGetValue(sSaveName, out var oByName) && (oParent == null || oByName.CanBeParent(oParent.GetNodeName())))
			{
				return oByName;
			}
			var oCandidates = m_oEnv.m_oDefaultNodesTable.Values.Where(o => o.m_sDefaultSaveName == sSaveName).ToList();
			return oCandidates.FirstOrDefault(o => oParent == null || o.CanBeParent(oParent.GetNodeName())) ?? oByName ?? oCandidates.FirstOrDefault();
		}

		#endregion

		#region writing

		/// <summary>
		/// Saves the configuration (a panel family sets the encoding of the file first).
		/// </summary>
		public virtual bool SaveConfigurationXMLFile(IConfigurationNode CurrentNode, string filename)
		{
			return SaveXMLFile(CurrentNode, filename);
		}

		/// <summary>
		/// Writes the node (with the nodes below it) as the configuration file, in the encoding
		/// EncodingModifier and UseGenericEncoding give.
		/// </summary>
		public bool SaveXMLFile(IConfigurationNode CurrentNode, string filename)
		{
			ProcessCTreeNodeStrucBeforeSave(CurrentNode);
			ProcessCTreeNodeStrucOnSave(CurrentNode);
			var oEncoding = UseGenericEncoding ? new UTF8Encoding(false) : Encoding.GetEncoding(GetEncodingInformation(EncodingModifier));
			using (m_oWriter = new StreamWriter(filename, false, oEncoding))
			{
				m_oWriter.WriteLine("<?xml version=\"1.0\" encoding=\"" + oEncoding.WebName + "\"?>");
				WriteRootNode();
				WriteNode(CurrentNode, 1);
				// The closing tag is the last line, without a line break: the checksum (written before
				// the last line) then stays inside the root element.
				m_oWriter.Write("</CONFIGURATION>");
			}
			m_oWriter = null;
			return true;
		}

		/// <summary>
		/// A property is written unless its definition says never; a disabled property only
		/// when it is to be saved always.
		/// </summary>
		private void WriteNode(IConfigurationNode oNode, int iDepth)
		{
			// The node's rule readies it for the file first (the counter rule takes out the system counters it adds on load).
			m_oDependencyManager?.GetDependencyObject(oNode)?.OnSave(oNode, oNode.LinkedTreeNode);
			var sIndent = new string('\t', iDepth);
			var sLine = sIndent + "<" + oNode.m_sSaveName;
			FormOpeningLine(oNode, ref sLine);
			m_oWriter.WriteLine(sLine + ">");
			var oNames = oNode.GetPropertyNames();
			for (int i = 0; i < oNames.Count; i++)
			{
				if (oNode.IsNeverSaveSet(i) || (oNode.IsDisabled(i) && !oNode.AlwaysSave(i)))
				{
					continue;
				}
				var oValues = oNode.IsMultipleProperty(oNames[i]) ? oNode.GetMultiplePropertyValues(oNames[i]) : new[] { oNode.GetPropertyRaw(oNames[i]) };
				foreach (var sValue in oValues)
				{
					m_oWriter.WriteLine(sIndent + "\t<" + oNames[i] + ">" + SecurityElement.Escape(sValue ?? string.Empty) + "</" + oNames[i] + ">");
				}
			}
			foreach (var oSubNode in oNode.m_oSubNodes.Concat(oNode.m_oNonVisibleSubNodes))
			{
				if (oSubNode.m_oDefaultNode == null || oSubNode.m_oDefaultNode.m_bToSave)
				{
					WriteNode(oSubNode, iDepth + 1);
				}
			}
			m_oWriter.WriteLine(sIndent + "</" + oNode.m_sSaveName + ">");
		}

		#endregion

		public virtual void Dispose()
		{
			m_oWriter?.Dispose();
			m_oWriter = null;
		}
	}
}
