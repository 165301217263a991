using System;
using System.Collections.Generic;
using System.Collections;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain.Data;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// This class has the code to maintain module relationship, updation of communication 
    /// addresses and the lsn trunk and spur
    /// </summary>
    public class CComAdrRelated
    {
        /// <summary>
        /// Shared instance; GetInstance creates it on first use, and Dispose (at count zero) or
        /// FinalDispose set it back to null so the next GetInstance builds a fresh one.
        /// </summary>
        public static CComAdrRelated m_oSelfPointer;
        /// <summary>
        /// Environment used for every resource and object lookup; it stays null until set through
        /// EnvironmentClass or adopted in UpdateCommunicationAddress, and Dispose clears it again.
        /// </summary>
        IEnvironment m_oEnv;
        CCommonlyUsedResources m_oCommonlyUsedResources;
        CMagicPanelSpecificHelperClass m_oHelperClass;
        /// <summary>
        /// Key of the communication-address property, loaded from a resource in Init;
        /// UpdateCommunicationAddress treats null here as the sign that Init has not run yet.
        /// </summary>
        string m_sComAdr;
        /// <summary>
        /// Key of the property that CheckIfCoupler compares with m_sCoupler; null until Init runs,
        /// so coupler detection needs Init first.
        /// </summary>
        string m_sSiType;
        string m_sCoupler;
        /// <summary>
        /// Counts GetInstance calls not yet matched by Dispose; the field is static, but the
        /// constructor resets it to 0, so a new instance created after FinalDispose starts counting
        /// afresh.
        /// </summary>
        private static int m_iInstanceCount;
        private bool m_bSetLastElementIcon;
        private bool m_bTTapMode;
        /// <summary>
        /// Sensor list reused across T-tap calls between SetUpForFasterExecution and
        /// ClearFasterExecution; null means each call builds and discards its own list.
        /// </summary>
        private List<IConfigurationNode> m_oSavedElements;
        /// <summary>
        /// True until the saved list has been filled once by GetAllSensors; later T-tap calls then
        /// reuse the list as it stands.
        /// </summary>
        protected bool m_bFirstRoundOfExecution;
        /// <summary>
        /// When set, renumbering still writes addresses, back pointers and line supervision but
        /// skips the display-name refresh, the property-change notification and the old-property
        /// snapshot.
        /// </summary>
        public static bool NoDependencyCalls;
        /// <summary>
        /// When set and NoDependencyCalls is not, display names are still refreshed, but
        /// OnUpdateOfProperties is skipped and no old-property snapshot is taken.
        /// </summary>
        public static bool OnlyUpdateDisplayName;

        /// <summary>
        /// This property is to set the environment
        /// </summary>
        public IEnvironment EnvironmentClass
        {
            get { return m_oEnv; }
            set { m_oEnv = value; }
        }

        /// <summary>
        /// Fetched on first read with the current m_oEnv and cached from then on; Dispose does not
        /// clear it, so a later environment does not replace it.
        /// </summary>
        public CCommonlyUsedResources CommonlyUsedResources
        {
            get
            {
                if (m_oCommonlyUsedResources == null)
                {
                    m_oCommonlyUsedResources = CCommonlyUsedResources.GetInstance(m_oEnv);
                }
                return m_oCommonlyUsedResources;
            }
        }

        /// <summary>
        /// Looked up from the environment on every read rather than cached; returns null while no
        /// environment is set.
        /// </summary>
        public CDependencyManager DependencyManager
        {
            get
            {
                if (m_oEnv != null)
                {
                    return (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);
                }
                return null;
            }
        }

        /// <summary>
        /// Takes the text after the first ';' of resource 91006 and keeps what comes before its
        /// first ','; the resource must contain a ';' or indexing [1] throws.
        /// UpdateCommunicationAddress compares the module type with this value to decide on the
        /// last-element update.
        /// </summary>
        protected string Loop
        {
            get { return m_oEnv.GetResource(91006).Split(';')[1].Split(',')[0]; }
        }

        /// <summary>
        /// Control last icon generation
        /// ICon should be displayed in LSNBus
        /// NOT required in spur element
        /// </summary>
        public bool SetLastElementIcon
        {
            get { return m_bSetLastElementIcon; }
            set { m_bSetLastElementIcon = value; }
        }

        /// <summary>
        /// T-Tap Mode is used for initializing the com address dependency updation
        /// It will allow the updation of addresses if this is set to true else not
        /// </summary>
        public bool TTapMode
        {
            get { return m_bTTapMode; }
            set { m_bTTapMode = value; }
        }

        /// <summary>
        /// Protected so instances come from GetInstance; both flags start true, which lets
        /// SetLastElement mark the last element's icon until a caller turns one of them off.
        /// </summary>
        protected CComAdrRelated()
        {
            m_oHelperClass = CMagicPanelSpecificHelperClass.Instance;
            m_iInstanceCount = 0;
            m_oEnv = null;
            m_sComAdr = null;
            m_sSiType = null;
            m_sCoupler = null;
            //Initial assignment and the user can control it externally
            m_bSetLastElementIcon = true;
            //Initial assignment and the user can control it externally
            m_bTTapMode = true;
            //Controls saving of elements
            m_oSavedElements = null;
            m_bFirstRoundOfExecution = true;
        }

        /// <summary>
        /// Initializes private members
        /// </summary>
        void Init()
        {
            // Called lazily from UpdateCommunicationAddress once m_oEnv is known, because both
            // keys are environment resource lookups.
            m_sComAdr = m_oEnv.GetResource(20011);
            m_sSiType = m_oEnv.GetResource(20010);
            m_sCoupler = "MP_SI_COUPLER";
        }

        /// <summary>
        /// This method will have the code to maintain singleton object
        /// </summary>
        /// <returns>Returns a singleton object</returns>
        public static CComAdrRelated GetInstance()
        {
            if (m_oSelfPointer == null)
            {
                m_oSelfPointer = new CComAdrRelated();
            }
            // Every call, including the one that creates the instance, adds one to the count that
            // Dispose decrements, so each caller should pair it with one Dispose.
            m_iInstanceCount++;
            return m_oSelfPointer;
        }

        /// <summary>
        /// Sets a variable to call all dependencies
        /// </summary>
        public void SetUpForFasterExecution()
        {
            // Starts a batch: an empty list together with the first-round flag makes the next
            // T-tap UpdateCommunicationAddress fill the list once with all module sensors, and
            // later calls reuse it.
            m_oSavedElements = new List<IConfigurationNode>();
            m_bFirstRoundOfExecution = true;
        }

        /// <summary>
        /// Clears it all out
        /// </summary>
        public void ClearFasterExecution()
        {
            // Ends the batch; with the list null again, T-tap calls go back to building a fresh
            // sensor list on each call.
            if (m_oSavedElements != null)
            {
                m_oSavedElements.Clear();
                m_oSavedElements = null;
            }
            m_bFirstRoundOfExecution = false;
        }

        /// <summary>
        /// This method will to be used to dispose object in a clean up cycle
        /// </summary>
        public void Dispose()
        {
            // References are dropped only when the count reaches zero; callers still holding the
            // instance then see a null environment and helper, and GetInstance will create a new
            // object.
            m_iInstanceCount--;
            if (m_iInstanceCount <= 0)
            {
                m_oHelperClass = null;
                m_oEnv = null;
                m_oSelfPointer = null;
            }
        }

        /// <summary>
        /// After sensor addition to the loop
        /// The backpointer of the next sensors need to be updated
        /// </summary>
        public void SetRecursiveBackPointer(IConfigurationNode oLsnBusNode)
        {
            // Walks the subtree depth first; each LSN sensor gets its back pointer before its
            // children are visited, and the children of every node, sensor or not, are searched.
            if (oLsnBusNode != null)
            {
                if (LsniRasLogic.IsLsnSensor(oLsnBusNode.m_oDefaultNode))
                {
                    SetBackPointer(oLsnBusNode);
                }
                if(oLsnBusNode.m_iNoOfSubNodes > 0)
                {
                    foreach (IConfigurationNode oNode in oLsnBusNode.m_oSubNodes)
                    {
                        SetRecursiveBackPointer(oNode);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the module relation - back pointer.
        /// </summary>
        public void SetBackPointer(IConfigurationNode oNode)
        {
            // Any exception that reaches the outer catch, such as one from a node whose parent is
            // null, leaves the BackPointer property as it was.
            try
            {
                // Stays empty when the parent is an LSN_BUS whose Port is neither "1" nor "2", so
                // such nodes get an empty back pointer.
                string sBackPointer = string.Empty;
                if (oNode.m_oParent.GetNodeName() == "LSN_BUS")
                {
                    // Port 1 chain: the first node gets "0" and each later node its previous
                    // sibling's ComAdr. Example: sensors at indexes 0, 1, 2 with ComAdr 1, 2, 3
                    // get back pointers 0, 1, 2.
                    if (oNode.m_oParent.GetPropertyValue(CommonlyUsedResources.Port) == "1")
                    {
                        if (oNode.m_iIndex == 0)
                        {
                            sBackPointer = "0";
                            // NAK100 and FK100 nodes also get property 91240 set to the ComAdr of
                            // the first node in their first child, or to "0" if that child has no
                            // nodes; any failure here is swallowed and the back pointer stays "0".
                            if (oNode.GetNodeName() == "NAK100" || oNode.GetNodeName() == "FK100")
                            {
                                try
                                {
                                    //Setting the NAK100 node back pointer
                                    IConfigurationNode oColumm = oNode.m_oSubNodes[0];
                                    if (oColumm.m_iNoOfSubNodes <= 0)
                                    {
                                        oNode.SetPropertyValue(m_oEnv.GetResource(91240), "0");
                                    }
                                    else
                                    {
                                        string sNAK100BackPointer = oColumm.m_oSubNodes[0].GetPropertyValue(CommonlyUsedResources.ComAdr);
                                        oNode.SetPropertyValue(m_oEnv.GetResource(91240), sNAK100BackPointer);
                                    }
                                }
                                catch
                                { }
                            }
                        }
                        else
                        {
                            try
                            {
                                // The back chain applies only when the enclosing LSNMODULES node
                                // is found and is not saved as LSN_TTAP; otherwise, or on any
                                // error, the node is treated like the first node on the port.
                                IConfigurationNode oModule = m_oHelperClass.SetSelectedPPTypeNode(oNode, "LSNMODULES", true);
                                if (oModule != null && m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oModule) != "LSN_TTAP")
                                {
                                    // Reads the previous sibling's current ComAdr, so during
                                    // renumbering that sibling must already hold its new address.
                                    sBackPointer = oNode.m_oParent.m_oSubNodes[oNode.m_iIndex - 1].GetPropertyValue(CommonlyUsedResources.ComAdr);
                                    if (oNode.GetNodeName() == "NAK100" || oNode.GetNodeName() == "FK100")
                                    {
                                        //Setting the NAK100 node back pointer
                                        if (oNode.m_iNoOfSubNodes > 0)
                                        {
                                            IConfigurationNode oColumm = oNode.m_oSubNodes[0];
                                            if (oColumm.m_iNoOfSubNodes <= 0)
                                            {
                                                oNode.SetPropertyValue(m_oEnv.GetResource(91240), "0");
                                            }
                                            else
                                            {
                                                string sNAK100BackPointer = oColumm.m_oSubNodes[0].GetPropertyValue(CommonlyUsedResources.ComAdr);
                                                oNode.SetPropertyValue(m_oEnv.GetResource(91240), sNAK100BackPointer);
                                            }
                                        }
                                        else
                                        {
                                            oNode.SetPropertyValue(m_oEnv.GetResource(91240), "0");
                                        }
                                    }
                                }
                                else
                                {
                                    sBackPointer = "0";
                                }
                            }
                            catch
                            {
                                sBackPointer = "0";
                            }
                        }
                    }
                    else if (oNode.m_oParent.GetPropertyValue(CommonlyUsedResources.Port) == "2")
                    {
                        // Port 2 follows the same rules as port 1, except that the first node, and
                        // any node whose module check fails, points at "255" instead of "0".
                        if (oNode.m_iIndex == 0)
                        {
                            sBackPointer = "255";
                            if (oNode.GetNodeName() == "NAK100" || oNode.GetNodeName() == "FK100")
                            {
                                try
                                {
                                    //Setting the NAK100 node back pointer
                                    if (oNode.m_iNoOfSubNodes > 0)
                                    {
                                        IConfigurationNode oColumm = oNode.m_oSubNodes[0];
                                        if (oColumm.m_iNoOfSubNodes <= 0)
                                        {
                                            oNode.SetPropertyValue(m_oEnv.GetResource(91240), "0");
                                        }
                                        else
                                        {
                                            string sNAK100BackPointer = oColumm.m_oSubNodes[0].GetPropertyValue(CommonlyUsedResources.ComAdr);
                                            oNode.SetPropertyValue(m_oEnv.GetResource(91240), sNAK100BackPointer);
                                        }
                                    }
                                    else
                                    {
                                        oNode.SetPropertyValue(m_oEnv.GetResource(91240), "0");
                                    }
                                }
                                catch { }
                            }
                        }
                        else
                        {
                            try
                            {
                                IConfigurationNode oModule = m_oHelperClass.SetSelectedPPTypeNode(oNode, "LSNMODULES", true);
                                if (oModule != null && m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oModule) != "LSN_TTAP")
                                {
                                    sBackPointer = oNode.m_oParent.m_oSubNodes[oNode.m_iIndex - 1].GetPropertyValue(CommonlyUsedResources.ComAdr);
                                    if (oNode.GetNodeName() == "NAK100" || oNode.GetNodeName() == "FK100")
                                    {
                                        //Setting the NAK100 node back pointer
                                        if (oNode.m_iNoOfSubNodes > 0)
                                        {
                                            IConfigurationNode oColumm = oNode.m_oSubNodes[0];
                                            if (oColumm.m_iNoOfSubNodes <= 0)
                                            {
                                                oNode.SetPropertyValue(m_oEnv.GetResource(91240), "0");
                                            }
                                            else
                                            {
                                                string sNAK100BackPointer = oColumm.m_oSubNodes[0].GetPropertyValue(CommonlyUsedResources.ComAdr);
                                                oNode.SetPropertyValue(m_oEnv.GetResource(91240), sNAK100BackPointer);
                                            }
                                        }
                                        else
                                        {
                                            oNode.SetPropertyValue(m_oEnv.GetResource(91240), "0");
                                        }
                                    }
                                }
                                else
                                {
                                    sBackPointer = "255";
                                }
                            }
                            catch
                            {
                                sBackPointer = "255";
                            }
                        }
                    }
                }
                else if (oNode.m_oParent.GetNodeName() == "LSN_BUS_NAK100" ||
                    oNode.m_oParent.GetNodeName() == "LSN_BUS_FK100")
                {
                    // Nodes under LSN_BUS_NAK100 or LSN_BUS_FK100 chain back to their grandparent:
                    // the first node points at the grandparent's ComAdr, and each later node at
                    // its previous sibling.
                    IConfigurationNode oColumm = oNode.m_oParent.m_oParent;
                    // Example: grandparent ComAdr 10 and first node ComAdr 11 give the first node
                    // back pointer 10 and set the grandparent's 91240 property to 11; the second
                    // node then points at 11.
                    sBackPointer = oColumm.GetPropertyValue(CommonlyUsedResources.ComAdr);
                    //Set the column mother back pointer
                    if (oNode.m_iIndex == 0)
                    {
                        string Backpointer = oNode.GetPropertyValue(CommonlyUsedResources.ComAdr);
                        oColumm.SetPropertyValue(m_oEnv.GetResource(91240), Backpointer);
                    }
                    else
                    {
                        sBackPointer = oNode.m_oParent.m_oSubNodes[oNode.m_iIndex - 1].GetPropertyValue(CommonlyUsedResources.ComAdr);
                    }
                }
                else
                {
                    // Any other parent gives the parent's own ComAdr as the back pointer.
                    sBackPointer = oNode.m_oParent.GetPropertyValue(CommonlyUsedResources.ComAdr);
                }
                oNode.SetPropertyValue(CommonlyUsedResources.BackPointer, sBackPointer);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Gives one sensor the address iAddress and advances the counter by one, so successive
        /// calls hand out consecutive addresses in visit order. It then refreshes the back pointer,
        /// line supervision, display name, property notifications and connected line, as far as the
        /// static flags allow.
        /// </summary>
        private void ExecuteDependencies(IConfigurationNode oSensor, CDependencyManager oDependencyManager, ref int iAddress)
        {
            ArrayList oOldProperty = null;

            //Need update only for optimization
            if (!(NoDependencyCalls || OnlyUpdateDisplayName))
            {
                // Snapshot of the properties before the address changes, passed to
                // OnUpdateOfProperties as the old values; taken only when that call will run.
                oOldProperty = new ArrayList(oSensor.GetProperties());
            }

            //Check Default address OutputAssignment if present replace it

            string sLineSupervision = "";
            string sDefaultName = "";
            string sText1 = "";
            string sText2 = "";
            string sText3 = "";

            // Called before the new address is written; of its outputs only sLineSupervision is
            // used later, passed to UpdateLineSupervision.
            m_oHelperClass.GetDisplayName(oSensor, ref sDefaultName, ref sText1, ref sText2, ref sText3, ref sLineSupervision);
            // On panels flagged IsPanel_2_12_And_Above, every output assigned to this sensor has
            // the third dot-separated field of its resetOutput replaced by the new address.
            // Example: "a.b.7.c" with iAddress 3 becomes "a.b.3.c". Fields after the fourth are
            // dropped, and fewer than four fields throws.
            if (m_oEnv.IsPanel_2_12_And_Above && m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0 && m_oEnv.AssignedOutputAddress.ContainsValue(oSensor))
            {
                foreach (var item in m_oEnv.AssignedOutputAddress)
                {
                    if (oSensor == item.Value)
                    {
                        var outputAddress = item.Key.GetPropertyValue("resetOutput");
                        var str = outputAddress.Split('.');
                        outputAddress = str[0] + "." + str[1] + "." + iAddress.ToString() + "." + str[3];
                        item.Key.SetPropertyValue("resetOutput", outputAddress);
                    }
                }
            }
            oSensor.SetPropertyValue(m_sComAdr, iAddress.ToString());
            // Runs after ComAdr is set; it reads the previous sibling's ComAdr, which the in-order
            // walk has already renumbered.
            SetBackPointer(oSensor);

            //Line Supervision
            m_oHelperClass.UpdateLineSupervision(oSensor, sLineSupervision);

            // Incremented before the notifications, so the caller's counter already holds the next
            // address even if a later step throws.
            iAddress++;
            //Optimization code
            if (!NoDependencyCalls)
            {
                oDependencyManager.UpdateDisplayNameOfNode(oSensor, oSensor.LinkedTreeNode);
                if (!OnlyUpdateDisplayName)
                {
                    // Goes through the DependencyManager property rather than the passed manager;
                    // both come from the same environment key.
                    DependencyManager.OnUpdateOfProperties(oSensor, oSensor.LinkedTreeNode, oOldProperty);
                }
            }
            // When the sensor holds a LINE_SUPERVISION node, the connected line is updated last,
            // after the sensor's own address and properties are settled.
            IConfigurationNode oLineSupervision = oSensor.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
            if (oLineSupervision != null)
            {
                m_oHelperClass.UpdateConnectedLine(oSensor, oLineSupervision);
            }
        }

        /// <summary>
        /// Numbers the sensors inside a coupler in child order and descends into non-sensor
        /// children that have children; the children of a sensor are not searched. iAddress is
        /// shared by ref, so numbering continues from where the caller stopped.
        /// </summary>
        private void ProcessCouplers(IConfigurationNode oCoupler, ref int iAddress, CDependencyManager oDependencyManager)
        {
            if (oCoupler.m_iNoOfSubNodes > 0)
            {
                foreach (IConfigurationNode oSubNode in oCoupler.m_oSubNodes)
                {
                    if (LsniRasLogic.IsLsnSensor(oSubNode.m_oDefaultNode))
                    {
                        ExecuteDependencies(oSubNode, oDependencyManager, ref iAddress);
                    }
                    else if (oSubNode.m_iNoOfSubNodes > 0)
                    {
                        ProcessCouplers(oSubNode, ref iAddress, oDependencyManager);
                    }
                }
            }
        }

        /// <summary>
        /// Full renumbering from 1. It first numbers the direct LSN sensors of every LSN_BUS in
        /// tree order, then the contents of each coupler found on those buses. Example: a bus with
        /// sensor A, coupler C holding sensor D, and sensor B gives A=1, B=2, D=3 if C is not an
        /// LSN sensor; if C is one, it gives A=1, C=2, B=3, D=4. Relies on Init having loaded the
        /// keys.
        /// </summary>
        private void UpdateCommunicationAddress(IConfigurationNode oLSNModule, CDependencyManager oDependencyManager)
        {
            int iAddress = 1;
            ArrayList oCouplers = new ArrayList();

            TreeView oPanelTree = (TreeView)m_oEnv.GetObject(CEnvironmentClassKeys.TreeViewKey);

            // The environment flags pair BeginUpdate with EndUpdate: the call that begins the tree
            // update clears CallBeginUpdate and raises CallEndUpdate, and the block at the end
            // ends the update and restores both flags. If CallBeginUpdate is already false on
            // entry, no update is started, but one is still ended when CallEndUpdate is set.
            if (m_oEnv.CallBeginUpdate == true)
            {
                oPanelTree.BeginUpdate();

                m_oEnv.CallBeginUpdate = false;
                m_oEnv.CallEndUpdate = true;
            }

            if (oLSNModule.m_oSubNodes != null)
            {
                foreach (IConfigurationNode oNode in oLSNModule.m_oSubNodes)
                {
                    if (oNode.GetNodeName() == "LSN_BUS")
                    {
                        if (oNode.m_oSubNodes != null)
                        {
                            foreach (IConfigurationNode oSubNode in oNode.m_oSubNodes)
                            {
                                if (LsniRasLogic.IsLsnSensor(oSubNode.m_oDefaultNode))
                                {
                                    ExecuteDependencies(oSubNode, oDependencyManager, ref iAddress);
                                }
                                if (CheckIfCoupler(oSubNode))
                                {
                                    oCouplers.Add(oSubNode);
                                }
                            }
                        }
                    }
                }
            }
            // Couplers are processed only after all buses, so their sensors always come after
            // every bus sensor in the numbering.
            foreach (IConfigurationNode oCoupler in oCouplers)
            {
                ProcessCouplers(oCoupler, ref iAddress, oDependencyManager);
            }

            if (m_oEnv.CallEndUpdate == true)
            {
                oPanelTree.EndUpdate();

                m_oEnv.CallEndUpdate = false;
                m_oEnv.CallBeginUpdate = true;
            }
        }

        /// <summary>
        /// Update the communication address for tree nodes.
        /// </summary>
        public void UpdateCommunicationAddress(IConfigurationNode oLSNModule, IConfigurationNode oNewAddedTreeNode, IEnvironment oEnv)
        {
            int i = 0;
            int iPos = 0;
            int iCount = 0;
            IConfigurationNode oLSNBUS = null;
            IConfigurationNode oSensor = null;
            ArrayList oSensorListTemp = new ArrayList();
            List<IConfigurationNode> oCouplerSensors = new List<IConfigurationNode>();
            string sModuleTypeKey=null;
            CDependencyManager dependencyManager = null;
            #region Dependency Call
            // A null new node selects the full renumbering through the private overload; any other
            // node selects a T-tap or incremental update.
            bool bUpdateAllCommunicationAddress = (oNewAddedTreeNode == null);

            // The passed environment is adopted only when none is set yet, and the shared instance
            // then keeps it for later calls.
            if (m_oEnv == null)
            {
                m_oEnv = oEnv;
            }
            if (m_oEnv == null)
            {
                return; 
            }

            dependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey); 

            // Init runs once, after an environment is available, because the property keys are
            // resource lookups.
            if (m_sComAdr == null)
            {
                Init(); 
            }

            sModuleTypeKey = m_oEnv.GetResource(20045);

            // Any object stored under DoNotExecuteComAdrDependency suppresses the whole update,
            // including the last-element step.
            if (m_oEnv.GetObject(GeneralEnums.DoNotExecuteComAdrDependency) != null)
            {
                return;
            }

            // A RAS sensor as the new node takes no part in addressing, so the method returns
            // before any change.
            if (LsniRasLogic.IsRasSensor(oNewAddedTreeNode))
            {
                return;
            }

            // T-tap modules: only the new node is assigned here, by FillUpWithFirstAvailable, from
            // the module's other sensors with 500 as the limit. This path does not renumber the
            // others itself and returns before the last-element step; without a new node it does
            // nothing.
            if (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(20080), oLSNModule) == "LSN_TTAP")
            {
                if (oNewAddedTreeNode != null && oLSNModule != null)
                {
                    int iNotUsed = 1;
                    int iMaxAddress = 500; /*Iterative purposes*/
                    List<IConfigurationNode> oSensorList = null;
                    // In a batch the saved list is filled once on the first call and reused after
                    // that; later nodes enter it only because each call adds its own new node at
                    // the end.
                    if (m_oSavedElements != null)
                    {
                        #region Construct Full Sensor List All at once
                        oSensorList = m_oSavedElements;
                        if(m_bFirstRoundOfExecution)
                        {
                            LsniRasLogic.GetAllSensors(oLSNModule, oSensorList, false, false);
                            m_bFirstRoundOfExecution = false;
                        }
                        #endregion
                    }
                    else
                    {
                        oSensorList = new List<IConfigurationNode>();
                        LsniRasLogic.GetAllSensors(oLSNModule, oSensorList, false, false);
                    }
                    
                    // The new node is taken out before FillUpWithFirstAvailable sees the list and
                    // added back afterwards, so it appears once even when the list already held
                    // it.
                    oSensorList.Remove(oNewAddedTreeNode);

                    string lineSupervision = "";
                    string defaultName = "";
                    string text1 = "";
                    string text2 = "";
                    string text3 = "";
                    // Captures the new node's line supervision before its address changes; the
                    // other out values are not used.
                    m_oHelperClass.GetDisplayName(oNewAddedTreeNode, ref defaultName, ref text1, ref text2, ref text3, ref lineSupervision);
                    m_oHelperClass.FillUpWithFirstAvailable(oNewAddedTreeNode, oSensorList, m_oEnv.GetResource(20011), iMaxAddress, iNotUsed);
                    oSensorList.Add(oNewAddedTreeNode);
                    SetBackPointer(oNewAddedTreeNode);
                    // Refreshes the display name of every sensor in the list, not just the new
                    // one, and does so regardless of NoDependencyCalls.
                    for (i = 0; i < oSensorList.Count; i++)
                    {
                        DependencyManager.UpdateDisplayNameOfNode(oSensorList[i], oSensorList[i].LinkedTreeNode);
                    }

                    //Line Supervision
                    m_oHelperClass.UpdateLineSupervision(oNewAddedTreeNode, lineSupervision);

                    // A list built just for this call is emptied; the saved batch list is kept.
                    if (m_oSavedElements == null)
                    {
                        oSensorList.Clear();
                    }
                }
                return;
            }
            else if (bUpdateAllCommunicationAddress)
            {
                UpdateCommunicationAddress(oLSNModule, dependencyManager);
            }
            else
            {
                #region Communication Address Updation
                #region Construct Full Sensor List All at once
                // Incremental path: collects the direct LSN sensors of every LSN_BUS, then appends
                // all sensors gathered from couplers, which matches the order of the full
                // renumbering.
                for (i = 0; i < oLSNModule.m_iNoOfSubNodes; i++)
                {
                    oLSNBUS = oLSNModule.GetNode(i);

                    if (oLSNBUS.GetNodeName() == "LSN_BUS")
                    {
                        int x = 0;
                        IConfigurationNode oSensorNode = null;
                        for (x = 0; x < oLSNBUS.m_iNoOfSubNodes; x++)
                        {
                            oSensorNode = oLSNBUS.GetNode(x);
                            string sensorType = oSensorNode.GetNodeName();
                            if (LsniRasLogic.IsLsnSensor(oSensorNode.m_oDefaultNode))
                            {
                                oSensorListTemp.Add(oSensorNode);
                            }
                        }
                    }
                }

                // Coupler contents are gathered into one list and appended only after all bus
                // sensors have been listed.
                for (i = 0; i < oSensorListTemp.Count; i++)
                {
                    oSensor = (IConfigurationNode)oSensorListTemp[i];
                    if (CheckIfCoupler(oSensor))
                    {
                        LsniRasLogic.GetAllSensors(oSensor, oCouplerSensors, false, true);
                    }
                }

                if (oCouplerSensors.Count > 0)
                {
                    oSensorListTemp.AddRange(oCouplerSensors);
                }
                #endregion

                if (oNewAddedTreeNode != null)
                {
                    // A new node missing from the list leaves iPos at 0, which renumbers the whole
                    // list from 1.
                    iPos = oSensorListTemp.IndexOf(oNewAddedTreeNode);
                    if (iPos < 0)
                    {
                        iPos = 0;
                    }
                }
                else
                {
                    iPos = 0;
                }

                // Numbering resumes after the previous list entry. Example: with iPos 3 and entry
                // 2 holding ComAdr "5", the new node gets 6 and the sensors after it 7, 8 and so
                // on. If the value does not parse, the result of ConvertToInt is used instead.
                if (iPos != 0)
                {
                    try
                    {
                        iCount = int.Parse(((IConfigurationNode)oSensorListTemp[iPos - 1]).GetPropertyValue(m_sComAdr));
                    }
                    catch (Exception)
                    {
                        iCount = CBasicHelperClass.ConvertToInt(((IConfigurationNode)oSensorListTemp[iPos - 1]).GetPropertyValue(m_sComAdr));
                    }
                }

                // With iPos 0, iCount goes from 0 to 1, so the whole list is renumbered from 1.
                iCount++;
                // Same per-sensor steps as ExecuteDependencies, with iCount as the address;
                // sensors before iPos keep their addresses.
                for (i = iPos; i < oSensorListTemp.Count; i++)
                {
                    ArrayList oOldProperty = null;
                    oSensor = (IConfigurationNode)oSensorListTemp[i];
                    //Optimization code
                    if (!NoDependencyCalls && !OnlyUpdateDisplayName)
                    {
                        oOldProperty = new ArrayList(oSensor.GetProperties());
                    }

                    //Check Default address OutputAssignment if present replace it

                    string sLineSupervision = "";
                    string sDefaultName = "";
                    string sText1 = "";
                    string sText2 = "";
                    string sText3 = "";

                    m_oHelperClass.GetDisplayName(oSensor, ref sDefaultName, ref sText1, ref sText2, ref sText3, ref sLineSupervision);
                    if (m_oEnv.IsPanel_2_12_And_Above && m_oEnv.AssignedOutputAddress != null && m_oEnv.AssignedOutputAddress.Count > 0 && m_oEnv.AssignedOutputAddress.ContainsValue(oSensor))
                    {
                        foreach (var item in m_oEnv.AssignedOutputAddress)
                        {
                            if (oSensor == item.Value)
                            {
                                var outputAddress = item.Key.GetPropertyValue("resetOutput");
                                var str = outputAddress.Split('.');
                                outputAddress = str[0] + "." + str[1] + "." + iCount.ToString() + "." + str[3];
                                item.Key.SetPropertyValue("resetOutput", outputAddress);
                            }
                        }
                    }
                    oSensor.SetPropertyValue(m_sComAdr, iCount.ToString());
                    // Set after the address, relying on the previous sensor having been renumbered
                    // earlier in this loop.
                    SetBackPointer(oSensor);

                    //Line Supervision
                    m_oHelperClass.UpdateLineSupervision(oSensor, sLineSupervision);
                    //Optimization code
                    if (!NoDependencyCalls)
                    {
                        dependencyManager.UpdateDisplayNameOfNode(oSensor, oSensor.LinkedTreeNode);
                        if (!OnlyUpdateDisplayName)
                        {
                            DependencyManager.OnUpdateOfProperties(oSensor, oSensor.LinkedTreeNode, oOldProperty);
                        }
                    }
                    IConfigurationNode oLineSupervision = oSensor.GetValueOfKey("LINE_SUPERVISION") as IConfigurationNode;
                    if (oLineSupervision != null)
                    {
                        m_oHelperClass.UpdateConnectedLine(oSensor, oLineSupervision);
                    }

                    iCount++;
                }
                #endregion
            }
            #region Update Last Element
            // Loop modules get their last element recalculated with TTapMode off, so
            // SetLastElement clears the old last-element icon without setting a new one. TTapMode
            // is set back to true afterwards, whatever its value was before.
            if (oLSNModule.IsEqualTo(sModuleTypeKey, Loop, true))
            {
                TTapMode = false;
                SetLastElement(oLSNModule, null);
                TTapMode = true;
            }
            #endregion
            #endregion

            // The temporary lists are filled only by the incremental path.
            if (!bUpdateAllCommunicationAddress)
            {
                oCouplerSensors.Clear();
                oSensorListTemp.Clear();
            }
        }

        /// <summary>
        /// Finding the last element in the lsnbus
        /// </summary>
        /// <param name="oLSNModule"></param>
        /// <param name="oDoNotConsider"></param>
        public void SetLastElement(IConfigurationNode oLSNModule, IConfigurationNode oDoNotConsider)
        {
            // Only the first LSN_BUS found under the module is examined, and only its direct
            // children of type SENSORS or LSNI/RAS count. The last of these, after oDoNotConsider
            // is removed, becomes the last element. Example: children with ComAdr 1, 2, 3 give
            // LastElement "3", or "2" when oDoNotConsider is the third.
            List<IConfigurationNode> oLsnElements = new List<IConfigurationNode>();
            IConfigurationNode oLsnbus = null;
            IConfigurationNode oLastElement = null;
            IConfigurationNode oRedundantModule = null;

            oLsnElements.Clear();
            m_oHelperClass.GetAllOfSpecificName(oLsnElements, oLSNModule, "LSN_BUS", false);
            if (oLsnElements.Count > 0)
            {
                oLsnbus = oLsnElements[0];
                oLsnElements.Clear();
            }
            // When the module's dependency object reports a redundant module, that module gets the
            // same LastElement value in every branch below.
            oRedundantModule = ((CLSNDependency)DependencyManager.GetDependencyObject(oLSNModule.GetNodeName())).GetRedundantModule(oLSNModule);

            if (oLsnbus != null)
            {
                int iCount = 0;
                IConfigurationNode oItem = null;
                oLsnElements.Clear();
                for (iCount = 0; iCount < oLsnbus.m_iNoOfSubNodes; iCount++)
                {
                    oItem = oLsnbus.GetNode(iCount);
                    if (oItem.IsType("SENSORS") || LsniRasLogic.IsLsniRas(oItem))
                    {
                        oLsnElements.Add(oItem);
                    }
                }
                if (oDoNotConsider != null)
                {
                    oLsnElements.Remove(oDoNotConsider);
                }
                if (oLsnElements.Count > 0)
                {
                    #region For Setting the LastElement Icon
                    // The node whose ComAdr matches the stored LastElement has its icon changed
                    // from 1 to -1 before the new last element is chosen, so the marker moves
                    // rather than being doubled; this runs even when TTapMode is off.
                    if (m_bSetLastElementIcon)
                    {
                        oLastElement = m_oHelperClass.GetSensor(oLSNModule, (string)DevicePropertyName.ComAdr, oLSNModule.GetPropertyValue(DevicePropertyName.LastElement));
                        if (oLastElement != null)
                        {
                            if (oLastElement.UiImageIndex == 1)
                            {
                                oLastElement.UiImageIndex = -1;
                            }
                        }
                    }
                    #endregion

                    oLastElement = oLsnElements[oLsnElements.Count - 1];
                    // Stores the last element's address rather than a node, so it must be
                    // recalculated whenever addresses change.
                    oLSNModule.SetPropertyValue(DevicePropertyName.LastElement, oLastElement.GetPropertyValue(DevicePropertyName.ComAdr));

                    if (oRedundantModule != null)
                    {
                        oRedundantModule.SetPropertyValue(DevicePropertyName.LastElement, oLastElement.GetPropertyValue(DevicePropertyName.ComAdr));
                    }
                    // The icon is set only when both SetLastElementIcon and TTapMode are true.
                    if (m_bSetLastElementIcon && m_bTTapMode)
                    {
                        oLastElement.UiImageIndex = 1;
                    }
                }
                else
                {
                    // An LSN_BUS with no counted elements stores "0", the same value used when no
                    // LSN_BUS is found.
                    oLSNModule.SetPropertyValue(DevicePropertyName.LastElement, "0");

                    if (oRedundantModule != null)
                    {
                        oRedundantModule.SetPropertyValue(DevicePropertyName.LastElement, "0");
                    }
                }
            }
            else
            {
                oLSNModule.SetPropertyValue(DevicePropertyName.LastElement, "0");

                if (oRedundantModule != null)
                {
                    oRedundantModule.SetPropertyValue(DevicePropertyName.LastElement, "0");
                }
            }
            oLsnElements.Clear();
        }

        /// <summary>
        /// This method will check if the oCurrentNode is a Domain or Device Coupler based on the UniqueIDs.
        /// </summary>
        /// <param name="oCurrentNode">Current node</param>
        /// <returns>It will return true if the oCurrentNode is a coupler else false</returns>
        private bool CheckIfCoupler(IConfigurationNode oCurrentNode)
        {
            // Compares the node's m_sSiType property with "MP_SI_COUPLER"; m_sSiType must already
            // be loaded by Init.
            bool bFlag = false;
            if (oCurrentNode.IsEqualTo(m_sSiType, m_sCoupler, true))
            {
                bFlag = true;
            }
            return bFlag;
        }

        public static void FinalDispose()
        {
            // Drops the shared instance regardless of the outstanding count; the count is reset
            // when the next GetInstance constructs a new instance.
            m_oSelfPointer = null;
        }
    }
}
