using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Globalization;
using System.Windows.Forms;

using BRATEZA.UTIL;

using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelConstants;
using BRATEZA.PanelConfig.Common;


namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// This Class contains Logic to work with LZ Mappings for all Fat elements in a Physical RS232 Connection.
	/// </summary>
	public class CLZMappingRelated
	{
        #region <Variables>

        // Variables
        private IEnvironment m_oEnv;
        private CMagicPanelSpecificHelperClass m_oHelperClass;
		private string m_sFatType;  // MTS
		private CAddition m_oAddition;
		private CXMLReadWrite m_oXmlReadWrite;
		private CGenericNodeControl m_oNodeControl;
		private string m_sConnectedWith;
		private CDependencyManager m_oDependencyManager;

        // Resource Manager
        SortedList m_oLZResources;
		
		#endregion
		#region <Properties>

        // Properties
		/// <summary>
		/// Property to access the default LZ Mapping file.
		/// </summary>
		private string FileName
		{
			get
			{
                // Each branch falls back from the newest default file it may use down to the 2-5-0
                // file. That last file is returned without an existence check, so callers test
                // File.Exists(FileName) before reading.
                if (m_oEnv.IsPanel_3_1_And_Above)
                {    
                    // If 3_0 file is present then use that
                    if (File.Exists(m_oEnv.m_sInstallationPath + @"\Tools\LZ-MappingsDefault-3-0-0.xml"))
                    {
                        return (m_oEnv.m_sInstallationPath + @"\Tools\LZ-MappingsDefault-3-0-0.xml");
                    }
                    // If 2_11 file is present then use that
                    else if (File.Exists(m_oEnv.m_sInstallationPath + @"\Tools\LZ-MappingsDefault-2-11-0.xml"))
                    {
                        return (m_oEnv.m_sInstallationPath + @"\Tools\LZ-MappingsDefault-2-11-0.xml");
                    }
                    // Else use 2_5 file
                    else
                    {
                        return (m_oEnv.m_sInstallationPath + @"\Tools\LZ-MappingsDefault-2-5-0.xml");
                    }
                }
                else if (m_oEnv.IsPanel_2_13_And_Above)
                {
                    // If 2_11 file is present then use that
                    if (File.Exists(m_oEnv.m_sInstallationPath + @"\Tools\LZ-MappingsDefault-2-11-0.xml"))
                    {
                        return (m_oEnv.m_sInstallationPath + @"\Tools\LZ-MappingsDefault-2-11-0.xml");
                    }
                    // Else use 2_5 file
                    else
                    {
                        return (m_oEnv.m_sInstallationPath + @"\Tools\LZ-MappingsDefault-2-5-0.xml");
                    }
                }
                else
                {
                    // Case: 2_5 or 2_7 or 2_9 use 2_5 file itself
				    return (m_oEnv.m_sInstallationPath + @"\Tools\LZ-MappingsDefault-2-5-0.xml");
                }
			}
		}

		/// <summary>
		/// Property to Access the Resource File.
		/// </summary>
		private string ResourceFileName
		{
			get
			{
                string sLanguageID = CResourceManger.GetLanguageId;
                string resourceFile = string.Empty;
                if (!string.IsNullOrEmpty(sLanguageID))
                {
                    // The empty culture is the invariant culture, so the folder name is
                    // upper-cased the same way whatever the user's culture is.
                    resourceFile = Path.Combine(m_oEnv.m_sResourceManagerPath ?? string.Empty, sLanguageID.ToUpper(new CultureInfo(string.Empty)), "LZ_Mappings.resx");
                }
                else
                {
                    resourceFile = Path.Combine(m_oEnv.m_sResourceManagerPath ?? string.Empty, "LZ_Mappings.resx");
                }
				return resourceFile;
			}
		}

		#endregion

		#region <Constructor>

		/// <summary>
		/// The Constructor for the Class.
		/// </summary>
		/// <param name="oEnv">
		/// The Environment for the System.
		/// </param>
		public CLZMappingRelated(IEnvironment oEnv)
		{
			m_oEnv                = oEnv;
            m_oHelperClass        = CMagicPanelSpecificHelperClass.Instance;
			m_oAddition           = (CAddition)m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject);
			m_oXmlReadWrite       = (CXMLReadWrite)m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite);
			m_oNodeControl        = (CGenericNodeControl)m_oEnv.GetObject(CEnvironmentClassKeys.NodeControl);
			m_oDependencyManager  = (CDependencyManager) m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
			m_sFatType            = m_oEnv.GetResource(InterfaceResources.FatType);
            m_sConnectedWith      = m_oEnv.GetResource(FixedResources.ConnectedWith);

			// Resources are read once here. A language change after construction is not reflected
			// until a new instance is made.
			ReadLZResources();
		}
		#endregion 

        #region <Private Methods>

        /// <summary>
        /// This Function reads the LZ Mapping Resource File and stores into a List.
        /// </summary>
        private void ReadLZResources()
        {
            string strKey = string.Empty;

            // The list starts small and is trimmed after loading, since it is only read from
            // afterwards.
            m_oLZResources = new SortedList(5);

            // ResourceFileName always contains at least the file name, so this test never skips
            // loading.
            if (ResourceFileName != "")
            {
                try
                {
                    // Open the File using the Resource Reader
                    ResXResourceReader oRRReader;
                    if (File.Exists(ResourceFileName))
                    {
                        oRRReader = new ResXResourceReader(ResourceFileName);
                    }
                    else
                    {
                        // If the language folder has no file, the language-neutral file in the
                        // resource root is read instead.
                        oRRReader = new ResXResourceReader(Path.Combine(m_oEnv.m_sResourceManagerPath ?? string.Empty, "LZ_Mappings.resx"));
                    }

                    // get the enumerater
                    IDictionaryEnumerator objEnumerator = oRRReader.GetEnumerator();
                    objEnumerator.Reset();

                    // Loop for each record in the file.

                    while (objEnumerator.MoveNext())
                    {
                        // Keys and values are trimmed, so lookups only match trimmed names.
                        strKey = objEnumerator.Key.ToString().Trim();

                        // The first occurrence of a key wins. Later duplicates with a non-blank
                        // key are reported, and blank-key duplicates are ignored silently.
                        if (!m_oLZResources.Contains(strKey))
                        {
                            m_oLZResources.Add((strKey), (objEnumerator.Value.ToString().Trim()));
                        }
                        else
                        {
                            if (strKey != string.Empty)
                            {
                                CMessageBox.Show("Duplicate Resource : " + (objEnumerator.Key.ToString() + " in "));
                            }
                        }

                    }

                    oRRReader.Close();
                    oRRReader = null;
                    objEnumerator = null;
                }
                catch (Exception oExp)
                {
                    // Entries added before the error stay in the list, so translation may be
                    // partial afterwards.
                    CMessageBox.Show("Resource File Error\nFile name \"\" .\n Error - " + (oExp.Message)); 
                }

                if (m_oLZResources != null)
                {
                    m_oLZResources.TrimToSize();
                }
            }
        }
		#endregion

		#region <Public Methods>

		/// <summary>
		/// This method deletes the LZ Mapping when no other connected MTS node remains on the networks.
		/// </summary>
		/// <param name="oLogicalMTS">
		/// The MTS Node which is being removed.
		/// </param>
        public void CheckAndDeleteLZMapping(IConfigurationNode oLogicalMTS)
        {
            CTreeNodeNetwork oPanelNode = (CTreeNodeNetwork)CExtendedHelperClass.SetSelectedTreeNode(oLogicalMTS.m_oParent, "NETWORK", true);
            bool bAllSpecialChannelGone = true;
            // Every network node under the same parent is scanned. One remaining connected MTS on
            // any of them keeps the mapping.
            foreach (CTreeNodeNetwork oPanelLogical in oPanelNode.m_oParent.m_oSubNodes)
            {
                List<IConfigurationNode> oResultList = new List<IConfigurationNode>();
                if (oPanelLogical.PanelNode != null)
                {
                    IConfigurationNode oFatAdmin = CExtendedHelperClass.SetSelectedTreeNode(oPanelLogical.PanelNode.LogicalGroupingNode, "FAT_ADMIN", false);
                    if (oFatAdmin != null)
                        m_oHelperClass.SearchForNode(false, true, false, new string[] { "MTS_NODE" }, oResultList, oFatAdmin, new string[] { m_sFatType }, new string[] { "UGM" }); //get all MTS Nodes on UGM Chassis only
                }
                // The MTS being removed is taken out before counting, so it can never keep the
                // mapping alive itself.
                oResultList.Remove(oLogicalMTS);
				// The loop runs backwards so removing an entry does not shift the ones still to be
				// visited.
				for (int i = oResultList.Count - 1; i >= 0; i--)
				{
					IConfigurationNode oMTS = oResultList[i];
					// An MTS whose connected-with address is the empty port address is not wired
					// to anything and does not count.
					if (oMTS.GetPropertyValue(m_sConnectedWith) == FixedPhysicalAddresses.EmptyPortAddress)//fat element not connected -> does not count
					{
						oResultList.Remove(oMTS);
					}
				}
                if (oResultList.Count > 0)//if a MTS other than the one to be deleted is found -> special channel exists
                {
					bAllSpecialChannelGone = false;
					// The first network with a connected MTS decides the result, so the remaining
					// networks need not be searched.
					break;    //exit Loop for Extra Speed
                }
            }

            if (bAllSpecialChannelGone == true)
            {
                // The mapping sits under the panel cluster of the removed MTS. It is deleted
                // through the forced path, so the user gets no confirmation.
                IConfigurationNode oMappingNode = CExtendedHelperClass.SetSelectedTreeNode(oLogicalMTS, "PANEL_CLUSTER", true).GetNode("LZ_STATE_MAPPING");
                if (oMappingNode != null)
                {
                    ((CDeletion)m_oEnv.GetObject(CEnvironmentClassKeys.DeletionObject)).ForcedDeleteNode(oMappingNode, oMappingNode.LinkedTreeNode);  // To delete silently, no message required
                }
            }
        }

        public void CreateLZMapping(IConfigurationNode oPhysicalRS232Node)
        {
            IConfigurationNode oPanelNode = CExtendedHelperClass.SetSelectedTreeNode(oPhysicalRS232Node, "PANEL_CLUSTER", true);
            IConfigurationNode oNodesContainer = oPanelNode.GetNode("NODES");
            IConfigurationNode oLZMapping = oPanelNode.GetNode("LZ_STATE_MAPPING");
            // A mapping is only created when the panel has none, so repeated calls do not add a
            // second one.
            if (oLZMapping == null)
            {
                IDefaultConfigurationNode oDefault = m_oEnv.m_oDefaultNodesTable["LZ_STATE_MAPPING"];
                ArrayList oResultNodeList = new ArrayList();
                // The new mapping is inserted at the index of the NODES container.
                m_oAddition.AddNodes(oPanelNode, oPanelNode.LinkedTreeNode, oDefault, FixedValues.Ram, false, oNodesContainer.m_iIndex, true, oResultNodeList);
                // The first node returned by AddNodes is taken to be the newly added mapping node.
                IConfigurationNode oConfigMappings = (oResultNodeList[0] as IConfigurationNode).GetNode("CONFIGURED_MAPPINGS");
                if (oConfigMappings != null)
                    RestoreDefaultValues(oConfigMappings);
            }
        }

		/// <summary>
		/// This method restores the default value for the Mappings.
		/// </summary>
		/// <param name="oConfiguredMappingsNode">
		/// The Parent Node for the Mappings.
		/// </param>
		public void RestoreDefaultValues(IConfigurationNode oConfiguredMappingsNode)
		{
			CDisplayMessages oMessages = (CDisplayMessages)m_oEnv.GetObject(CEnvironmentClassKeys.MessagesObject);
			ArrayList defaultfunctions = new ArrayList();
		
			// Without a default file the existing mappings are left untouched and no message is
			// shown.
			if(File.Exists(FileName))
			{
				oMessages.DisplaySpecialMessage(FixedMessageType.WaitMessage);
				// Defaults are read before the old children are deleted, so a failed read happens
				// before anything is removed.
				m_oXmlReadWrite.ReadSetOfNodes(oConfiguredMappingsNode,defaultfunctions,FileName);
                TreeView oTreeView = (TreeView)m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);

				// Both the visible children and the non-visible list are emptied before the
				// defaults are added back.
				m_oNodeControl.DeleteSubNodes(oConfiguredMappingsNode);
				oConfiguredMappingsNode.m_oNonVisibleSubNodes.Clear();
                // Tree redraw is suspended so that adding many nodes does not repaint the tree for
                // each one.
                oTreeView.BeginUpdate();
				foreach(IConfigurationNode node in defaultfunctions)
				{	
					// The position in the list read from the file becomes each node's index.
					// IndexOf is a linear search, so the loop is quadratic in the number of
					// defaults.
					m_oAddition.AddNodes(oConfiguredMappingsNode,oConfiguredMappingsNode.LinkedTreeNode,node,defaultfunctions.IndexOf(node),DragDropEffects.None,false,false);
				}
                oTreeView.EndUpdate();
				oMessages.EndSpecialMessage();
			}
		}

		/// <summary>
		/// This method restores the default value for the FType Mappings.
		/// </summary>
		/// <param name="oConfiguredMappings">The Parent Node for Configured Mappings Node.</param>
		public void ResetFTypeMappingValues(IConfigurationNode oConfiguredMappings)
		{
			ArrayList oResultList = new ArrayList();

			if(File.Exists(FileName))
			{		
				IConfigurationNode oFTypeLZMappings = oConfiguredMappings.GetNode("FTYPE_LZ_MAPPINGS");

				m_oXmlReadWrite.ReadSetOfNodes(oConfiguredMappings, oResultList, FileName);
				// The first node read from the default file is taken as the FType mapping set.
				// This relies on the file's node order.
				IConfigurationNode oChildFTypeLZMapping = oResultList[0] as IConfigurationNode;

				//Delete the Children
				m_oNodeControl.DeleteSubNodes(oFTypeLZMappings);
				oFTypeLZMappings.m_oNonVisibleSubNodes.Clear();
		
				for (int i=0;i<oChildFTypeLZMapping.m_oNonVisibleSubNodes.Count;++i)
				{
					IConfigurationNode oChildNode = oChildFTypeLZMapping.m_oNonVisibleSubNodes[i];
                    CExtendedHelperClass.AddNode(oFTypeLZMappings, oChildNode, oChildNode.m_iIndex);
				}
			}
		}

		/// <summary>
		/// This method resets the ADI Mappings to default values.
		/// </summary>
		/// <param name="oConfiguredMappings">The Parent Node for Configured Mappings Node.</param>
		public void ResetADIMappingValues(IConfigurationNode oConfiguredMappings)
		{				
			ArrayList oResultList = new ArrayList();

			if(File.Exists(FileName))
			{
				IConfigurationNode oADIMappings = oConfiguredMappings.GetNode("LZ_ADIS");

				m_oXmlReadWrite.ReadSetOfNodes(oConfiguredMappings, oResultList, FileName);
				// The second node read from the default file is taken as the ADI set. Its children
				// are re-added at their loop position, while the FType reset keeps each child's
				// own m_iIndex.
				IConfigurationNode oChildADIConfigMapping = oResultList[1] as IConfigurationNode;

				//Delete the Children
				m_oNodeControl.DeleteSubNodes(oADIMappings);
				oADIMappings.m_oNonVisibleSubNodes.Clear();
		
				for (int i=0;i<oChildADIConfigMapping.m_oNonVisibleSubNodes.Count;++i)
				{
					IConfigurationNode oChildNode = oChildADIConfigMapping.m_oNonVisibleSubNodes[i];
                    CExtendedHelperClass.AddNode(oADIMappings, oChildNode, i);
				}
			}
		}

        /// <summary>
        /// Method to Translate the Save Values of the Function to the Localized values.
        /// </summary>
        /// <param name="sSaveName">
        /// The value to translate.
        /// </param>
        /// <returns>
        /// The Translated Value.
        /// </returns>
        public string GetDisplayValue(string sSaveName)
        {
            string sReturn = "";

            // When no resources were loaded (file missing or unreadable), names pass through
            // unchanged. When any were loaded, a name that is not a key gives an empty string.
            if (m_oLZResources.Count > 0)
            {
                if (m_oLZResources.ContainsKey(sSaveName))
                {
                    sReturn = m_oLZResources[sSaveName].ToString();
                }         
            }
            else
            {
                sReturn = sSaveName;
            }
           
            return sReturn;
        }

        /// <summary>
        /// Method to Translate the Localized Values of the Function to the Save Values.
        /// </summary>
        /// <param name="sDisplayName">
        /// The value to translate.
        /// </param>
        /// <returns>
        /// The Translated Value.
        /// </returns>
        public string GetSaveValue(string sDisplayName)
        {
            string sReturn = "";

            // Same rule as GetDisplayValue: an empty list passes the text through, but unknown
            // display text gives an empty string once resources exist.
            if (m_oLZResources.Count > 0)
            {
                if (m_oLZResources.ContainsValue(sDisplayName))
                {
                    // SortedList keeps keys in sorted order, so if two keys share the same display
                    // text, the key that sorts first is the one returned.
                    sReturn = m_oLZResources.GetKey(m_oLZResources.IndexOfValue(sDisplayName)).ToString();
                }
            }
            else
            {
                sReturn = sDisplayName;
            }
            return sReturn;
        }


		#endregion

		#region <IDisposable Members>

		/// <summary>
		/// Method to call to Dispose the Class.
		/// </summary>
		public void Dispose()
		{
			m_oHelperClass = null;
			m_oAddition          = null;
			m_oXmlReadWrite      = null;
			m_oNodeControl       = null;
			m_oDependencyManager = null;
			m_oLZResources.Clear();
            m_oLZResources = null;
		}
		#endregion
	}
}
