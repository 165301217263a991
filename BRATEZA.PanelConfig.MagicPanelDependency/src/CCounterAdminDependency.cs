namespace BRATEZA.PanelConfig.MagicPanelDependency;

using System.Collections;
using System.Windows.Forms;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

/// <summary>
/// Summary description for CCounterAdminDependency.
/// </summary>
public class CCounterAdminDependency : CNodeDependency

    // Common resrouces helper class used ...
{
    private CCommonlyUsedResources m_oCommonResources;
    private CXMLReadWrite          m_oXmlReadWrite;

    // required to store and restore counters ...
    public ArrayList m_oDeLinkedNodes;

    //_____________________________________________________________________________________
    /// <summary>
    /// CCounterAdminDependency Constructor ...
    /// </summary>
    /// <param name="oEnv">Environment Object ...</param>
    //_____________________________________________________________________________________
    public CCounterAdminDependency(IEnvironment oEnv) : base(oEnv)
    {
        this.m_oCommonResources = CCommonlyUsedResources.GetInstance(this.m_oEnv);
        this.m_oAddition        = this.m_oEnv.GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition;
        this.m_oXmlReadWrite    = this.m_oEnv.GetObject(CEnvironmentClassKeys.XMLReadWrite) as CXMLReadWrite; //Changes to solve Counters Sorting
    }


    //________________________________________________________________________________________
    /// <summary>
    /// SystemCounterUsed checks if system counter (e.g. Timer minutes)is selected for 
    /// either condition or trigger element ...
    /// </summary>
    /// <param name="oTriggerOrCondition">Trigger or Condition to check ...</param>
    //________________________________________________________________________________________
    public bool SystemCounterUsed(IConfigurationNode oTriggerOrCondition, bool bSetDisplayName)
    {
        bool bSystemCounter = false;
        string sSystemCounterSiNo = string.Empty;

        // Bug fix for Bug : 18249
        CCounterDependency oCounterDependency = 
            (CCounterDependency) this.m_oDependencyManager.GetDependencyObject("COUNTER");

        // If it is condition elapse, then the first element inside the non visible list contains Cang_DPoint.SiNumber...
        if(oTriggerOrCondition.GetNodeName() == "CONDITION_ELAPSE")
        {
            // CONDITION_ELAPSE keeps its SI number on its first non-visible sub-node, so that node
            // must exist. Any other node that is neither type leaves the SI number empty.
            sSystemCounterSiNo = oTriggerOrCondition.m_oNonVisibleSubNodes[0].GetPropertyValue(m_oCommonResources.TriggerSiNumber);
        }
        else if ( oTriggerOrCondition.IsType("CONDITIONS") )
        {
            string sConditionSINumber = this.m_oCommonResources.ConditionSiNumber;
            sSystemCounterSiNo = oTriggerOrCondition.GetPropertyValue(sConditionSINumber);
        }			

        // Bug fix for Bug : 18249
        if(oCounterDependency.SystemCounterSiNumber.Contains(sSystemCounterSiNo))
        {
            bSystemCounter = true;

            if(bSetDisplayName == true)
            {
                sSystemCounterSiNo = this.m_oEnumList.GetDisplayValue(sSystemCounterSiNo);
                oTriggerOrCondition.SetPropertyValue(this.m_oEnv.GetResource(64612), sSystemCounterSiNo);
            }
        }

        return bSystemCounter;
    }

    //________________________________________________________________________________________
    /// <summary>
    /// OnLoadFromSavedFile is a callback from the controller when the 
    /// node is added to the display tree during loading from saved file ...
    /// </summary>
    /// <param name="oCurrentNode">The node being loaded ...</param>
    //________________________________________________________________________________________
    public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
    {
        bool bRetValue =  base.OnLoadFromSavedFile(oCurrentNode);

        if(this.m_oEnv.NetworkedMode == true)
        {
            //Fix For Change Request 18227
            ArrayList oArrNodes = new ArrayList();
            // In networked mode the counters from the shared default XML file are merged in first.
            // The sum-member names are then normalised, and system counters are added last, so
            // that they never pass through the merge or the sum-member rewrite.
            string sFilePath = this.m_oEnv.m_sDefaultXMLFile ;
            oArrNodes.Clear();

            if((this.m_oXmlReadWrite.ReadSetOfNodes(oCurrentNode,oArrNodes,sFilePath))
                && (oArrNodes.Count > 0))
            {
                this.ValidateCounters(oCurrentNode,oArrNodes);
            }

    
            // 17.02.2005 - redmine #13133 Counters Admin Node 
            CheckAllSumCounters(oCurrentNode);

            // add system counters...
            AddSystemCounters(oCurrentNode);
        }

        return bRetValue;
    }


    //_____________________________________________________________________________________
    /// <summary>
    /// CheckAllSumCounters 
    /// In new feature of sum counter all si-names are stored in a document
    /// but before the si-names in each counter was stored in a list of sm-name
    /// the method removes the leading sm-name from the names and stores the edited names again in the document
    /// </summary>
    /// <param name="oCurrentNode">COUNTER_ADMIN root node</param>
    //_____________________________________________________________________________________
    private void CheckAllSumCounters(IConfigurationNode oCurrentNode)
    {
        ArrayList oCreatedCountermembers = new ArrayList();
        ArrayList oLoadedCountermembers = new ArrayList();

        string oSumCounterNamename = this.m_oEnv.GetResource(67803);
        foreach(IConfigurationNode oNode in oCurrentNode.m_oSubNodes)
        {
            if (oNode.GetNodeName() == "DEVCOUNTER")
            {
                // The members are read out before the property is cleared. After that, the node
                // holds only the rewritten list set below.
                oNode.GetMultiplePropertyValues(oSumCounterNamename, oLoadedCountermembers );
                oNode.ClearMultipleProperties(oSumCounterNamename);
                // The loaded list is consumed from the front until it is empty. Null entries and
                // entries that are empty after Trim are dropped, so the rewritten list can be
                // shorter than the loaded one.
                while (oLoadedCountermembers.Count > 0 )
                {
                    if (oLoadedCountermembers[0] != null)
                    {
                        string memberName = oLoadedCountermembers[0].ToString().Trim();
                        if (memberName != string.Empty)
                        {
                            // A qualified member name keeps only its last part. For example
                            // "A.B.X" or "B.X" becomes "X", and "X" stays as it is. A name with
                            // four or more parts is kept whole.
                            string[] memberSplitName = memberName.Split('.');
                            if (memberSplitName.Length == 1)
                            {
                                // do nothing, si-name only
                            }
                            else
                            {
                                if (memberSplitName.Length == 3)
                                {
                                    memberName = memberSplitName[2]; // si-name
                                }
                                if (memberSplitName.Length == 2)
                                {
                                    memberName = memberSplitName[1]; // si-name
                                }
                            }
                            oCreatedCountermembers.Add(memberName); // only the si-name is added !!!
                         }
                    }
                    oLoadedCountermembers.RemoveAt(0);
                }
                // The two lists are reused for every DEVCOUNTER and must be cleared after each
                // node, otherwise members would leak into the next sum counter.
                oNode.SetMultiplePropertyValues(oSumCounterNamename, oCreatedCountermembers);
                oLoadedCountermembers.Clear();
                oCreatedCountermembers.Clear();
            }
        }
    }
    

    //________________________________________________________________________________________
    /// <summary>
    /// OnSave overridden in order to remove system counters 
    /// before saving file to lop file ...
    /// </summary>
    /// <param name="oCurrentNode">Node pointer ...</param>
    /// <param name="oCurrentTreeNode">Tree Node pointer ...</param>
    //________________________________________________________________________________________
    public override bool OnSave(IConfigurationNode oCurrentNode, System.Windows.Forms.TreeNode oCurrentTreeNode)
    {
        // System counters exist only as non-visible nodes added at load time. They are taken out
        // before the base save so they are never written to the file, and DeleteSystemCounters
        // keeps them in m_oDeLinkedNodes so they can be put back afterwards.
        if(this.m_oEnv.NetworkedMode == true)
        {
            DeleteSystemCounters(oCurrentNode);
        }

        return base.OnSave(oCurrentNode, oCurrentTreeNode);

    }

    //________________________________________________________________________________________
    /// <summary>
    /// AddSystemCounters
    /// </summary>
    /// <param name="oCounterAdmin">COUNTER_ADMIN root node</param>
    //________________________________________________________________________________________
    public void AddSystemCounters(IConfigurationNode oCounterAdmin)
    {
        // Bug fix for Bug : 18249
        CCounterDependency oCounterDependency = 
            (CCounterDependency) this.m_oDependencyManager.GetDependencyObject("COUNTER");

        // for each system counter create a virtual node and add it to COUNTER_ADMIN ...
        // Bug fix for Bug : 18249
        foreach(string sSiNumber in oCounterDependency.SystemCounterSiNumber)
        {
            // first create a node and add it to COUNTER_ADMIN ...
            IDefaultConfigurationNode oDefaultNode = this.m_oEnv.m_oDefaultNodesTable["COUNTER"];
            // Each system counter becomes a COUNTER node built from the default node template. It
            // is parented to COUNTER_ADMIN but stored only in m_oNonVisibleSubNodes, so the
            // m_oSubNodes loops for the tooltip and the sum counters never count it.
            IConfigurationNode oVirtualNode = this.m_oEnv.NodeCreator.CreateNode(oDefaultNode);

            // get label and update graphnode's property 'label' and 'name' ...
            string sLabel = oCounterDependency.GetLabel(sSiNumber);

            // set displayname to "<counter> <number> - <label>"
            string sDipslayName = m_oEnumList.GetDisplayValue("COUNTER") + " "
                                        + m_oEnumList.GetDisplayValue(sSiNumber)
                                        + " - " + sLabel;
            oVirtualNode.m_sDisplayName = sDipslayName;

            // set name and label...
            oVirtualNode.SetPropertyValue(m_oEnv.GetResource(20005), sSiNumber);
            oVirtualNode.SetPropertyValue(m_oEnv.GetResource(20003), sLabel);

            oVirtualNode.m_oParent = oCounterAdmin;
            oCounterAdmin.m_oNonVisibleSubNodes.Add(oVirtualNode);
        }
    }

    //________________________________________________________________________________________
    /// <summary>
    /// AddSystemCounters - add system counter nodes ...
    /// </summary>
    /// <param name="oCounterAdmin">COUNTER_ADMIN root node</param>
    //________________________________________________________________________________________
    public void AddSystemCounters(IConfigurationNode oCounterAdmin, bool bDelink)
    {
        // With bDelink set, the exact node instances taken out by the last save are re-attached,
        // so no new nodes are created. Otherwise, or when nothing has been saved yet, fresh system
        // counter nodes are built.
        if(bDelink == true && this.m_oDeLinkedNodes != null)
        {
            foreach(IConfigurationNode oDeLinkedNode in this.m_oDeLinkedNodes)
            {
                oCounterAdmin.m_oNonVisibleSubNodes.Add(oDeLinkedNode);
            }
        }
        // if delinkedNodes are null or bDelink is false then
        else
        {
            this.AddSystemCounters(oCounterAdmin);
        }
    }

    //________________________________________________________________________________________
    /// <summary>
    /// DeleteSystemCounters - remove system counter nodes ...
    /// </summary>
    /// <param name="oCounterAdmin">COUNTER_ADMIN root node</param>
    //________________________________________________________________________________________
    private void DeleteSystemCounters(IConfigurationNode oCounterAdmin)
    {
        // m_oDeLinkedNodes is created on the first save and cleared on later ones, so it only ever
        // holds the nodes removed by the most recent save.
        if(this.m_oDeLinkedNodes == null)
        {
            this.m_oDeLinkedNodes = new ArrayList();
        }
        else
        {
            this.m_oDeLinkedNodes.Clear();
        }

        // remove each system node...
        CCounterDependency oCounterDependency = 
            (CCounterDependency) this.m_oDependencyManager.GetDependencyObject("COUNTER");
        // The removed nodes are collected from GetSystemCounters into a separate list, so
        // m_oNonVisibleSubNodes is not modified while it is being enumerated.
        ArrayList oSystemNodes = oCounterDependency.GetSystemCounters(oCounterAdmin);
        foreach(IConfigurationNode oNode in oSystemNodes)
        {
            oCounterAdmin.m_oNonVisibleSubNodes.Remove(oNode);

            this.m_oDeLinkedNodes.Add(oNode);
        }
    }

    //_____________________________________________________________________________________________________
    /// <summary>
    /// Method OnUpdateOfToolTip ...
    /// </summary>
    /// <param name = "oCurrentNode">System (or other invisible or non Root) Node ...</param>
    /// <returns>bool : Whether update was successful or not ...</returns>
    //_____________________________________________________________________________________________________
    public override bool OnUpdateOfToolTip(IConfigurationNode oCurrentNode)
    {
        bool bRetVal = false;

        bRetVal = base.OnUpdateOfToolTip(oCurrentNode);

        string tTooltip = "";

        // If the base update fails, the tooltip is still overwritten, here with an empty string.
        if (bRetVal == true)
        {
            int nCounterCount = 0 ;
            int nRemCounterCount = 0 ;
            int nDevCounterCount = 0 ;

            if  (
                    (oCurrentNode.m_oSubNodes != null) &&
                    (oCurrentNode.m_oSubNodes.Count > 0)
                )
            {
                // Iterate through all sub-node and find out which node is a part of
                // counter node.
                foreach(IConfigurationNode oSubNode in oCurrentNode.m_oSubNodes)
                {
                    // COUNTER TYPE = MAIN_COUNTER ...
                    if (oSubNode.GetNodeName() == "COUNTER")
                    {		
                        nCounterCount++;
                    }
                    // COUNTER TYPE = DEVICE_COUNTER ...
                    else if ( oSubNode.GetNodeName() == "DEVCOUNTER")
                    {
                        nDevCounterCount++;
                    }
                    // COUNTER TYPE = REMOTE_COUNTER ...
                    else if ( oSubNode.GetNodeName() == "REMOTE_COUNTER")
                    {
                        nRemCounterCount++;
                    }
                }

                // Form tool tip string  ...
                if(nCounterCount > 0)
                {
                    // 4.4.5	Tooltips
                    tTooltip = this.m_oEnv.GetResource(87650) + "(" 
                        + nCounterCount.ToString() + ")";
                }

                if(nDevCounterCount > 0)
                {
                    // 4.4.5	Tooltips
                    tTooltip = tTooltip + "\n" + this.m_oEnv.GetResource(87700) + "("
                        + nDevCounterCount.ToString() + ")";
                }

                if(nRemCounterCount > 0)
                {
                    // 4.4.5	Tooltips
                    tTooltip = tTooltip + "\n" + this.m_oEnv.GetResource(87704) + "("
                        + nRemCounterCount.ToString() + ")";
                }
            }
        }

        oCurrentNode.m_sToolTip = tTooltip;

        return bRetVal;
    }

    //___________________________________________________________________________
    /// <summary>
    /// Method ValidateCounters ...
    /// </summary>
    //___________________________________________________________________________
    private void ValidateCounters(IConfigurationNode oCurrentNode,ArrayList oReadNodes)
    {
        int nIndex = 0;
        // InitOver is forced to true for the whole merge and the saved value is put back at the
        // end, so AddNodes and DeleteNode run in their post-initialisation mode while default
        // counters are merged. The old value is restored only if no call in between throws.
        bool bInitOver = this.NodeControl.InitOver;
        this.NodeControl.InitOver = true;

        // Every entry in oReadNodes must be a CTreeNodeCounter, or the foreach cast throws
        // InvalidCastException. A counter is matched by SiNumber, first among COUNTER nodes and
        // then among DEVCOUNTER nodes.
        foreach(CTreeNodeCounter oLoadNode in oReadNodes)
        {
            string tSiNumber = oLoadNode.GetPropertyValue(this.m_oCommonResources.SiNumber);
            IConfigurationNode oLocalNode = 
                oCurrentNode.GetNode("COUNTER",
                    this.m_oCommonResources.SiNumber,tSiNumber);
            // Local Node is DEV COUNTER?
            if(oLocalNode == null)
            {
                // Local Node is DEV COUNTER?
                oLocalNode = 
                    oCurrentNode.GetNode("DEVCOUNTER",
                        this.m_oCommonResources.SiNumber,tSiNumber);
            }
            if(oLocalNode != null)
            {
                // If node type is not correct then, need to nullify and rebuild !!!
                if(oLocalNode.GetNodeName() != oLoadNode.GetNodeName())
                {
                    this.NodeControl.DeleteNode(oLocalNode);
                    IConfigurationNode oCreateNode = new CTreeNodeCounter(oLoadNode);
                    // Every node added during the merge goes to index 0, so default counters
                    // missing locally end up ahead of existing ones, in the reverse of their order
                    // in the default file.
                    this.m_oAddition.AddNodes(oCurrentNode,oCurrentNode.LinkedTreeNode,
                        oCreateNode,nIndex,DragDropEffects.None,true);
                    this.m_oEnv.m_bConfigFileChanged = true;
                    oLocalNode = oCreateNode;
                }
                // Only property names that already exist on the local node are copied. A property
                // present only on the loaded node is not carried over on this path.
                foreach(string tKey in oLocalNode.GetPropertyNames())
                {
                    oLocalNode.SetPropertyValue(tKey,
                        oLoadNode.GetPropertyValue(tKey));
                }
                // Load Sum Counter Members ...
                if (oLocalNode.GetNodeName() == "DEVCOUNTER")
                {
                    ArrayList oMemberList=new ArrayList();
                    string sSumCounterNamename = this.m_oEnv.GetResource(67803);
                    oLoadNode.GetMultiplePropertyValues(sSumCounterNamename,oMemberList);
                    oLocalNode.ClearMultipleProperties(sSumCounterNamename);
                    oLocalNode.SetMultiplePropertyValues(sSumCounterNamename,oMemberList);
                }
                this.DependencyManager.UpdateDisplayNameOfNode(oLocalNode,oLocalNode.LinkedTreeNode);
            }
            // It is new Node Creat and Add it !!!
            else
            {
                IConfigurationNode oCreateNode = new CTreeNodeCounter(oLoadNode);
                this.m_oAddition.AddNodes(oCurrentNode,oCurrentNode.LinkedTreeNode,
                    oCreateNode,nIndex,DragDropEffects.None,true);
                if (oCreateNode.GetNodeName() == "DEVCOUNTER")
                {
                    ArrayList oMemberList=new ArrayList();
                    string sSumCounterNamename = this.m_oEnv.GetResource(67803);
                    oLoadNode.GetMultiplePropertyValues(sSumCounterNamename,oMemberList);
                    oCreateNode.ClearMultipleProperties(sSumCounterNamename);
                    oCreateNode.SetMultiplePropertyValues(sSumCounterNamename,oMemberList);
                }
                this.m_oEnv.m_bConfigFileChanged = true;
            }
        }
        this.NodeControl.InitOver = bInitOver;
    }


}
