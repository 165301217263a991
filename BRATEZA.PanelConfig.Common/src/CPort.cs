using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;


namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Representation of Different Ports of Panel
    /// </summary>
    public class CPort
    {
        #region member viribales

        /// <summary>
        /// colour of the port
        /// </summary>
        private Color m_oDisplayColour;

        private bool m_bIsConnectedLineVisible;
        /// <summary>
        /// if the line for connected element is visible 
        /// </summary>
        public bool IsConnectedLineVisible
        {
            get { return m_bIsConnectedLineVisible; }
            set { m_bIsConnectedLineVisible = value; }
        }

        /// <summary>
        /// display text of the port
        /// </summary>
        private string m_sDisplayText;

        /// <summary>
        /// font with which display text needs to rendered 
        /// </summary>
        private Font m_oDisplayFont;

        /// <summary>
        /// the location of number shown for different network of part with Connected Lines
        /// </summary>
        private Point m_oConnectedLineLocation;

        /// <summary>
        /// the start location of  Connected Lines
        /// </summary>
        private Point m_oConnectedLineStart;

        /// <summary>
        /// the network number of connected lines
        /// </summary>
        private string m_sConnectedLineNum;

        /// <summary>
        /// port rectangle
        /// </summary>
        private System.Drawing.Rectangle m_oPortRectangle;

        /// <summary>
        /// net interface  represented by this port
        /// </summary>
        private IConfigurationNode m_oNetInterface;

        /// <summary>
        /// port is used or not
        /// </summary>
        private bool m_bIsUsed;

        /// <summary>
        /// panel connected to this port
        /// </summary>
        private CDrawingElement m_oConnectedPanel;

        /// <summary>
        /// is this instance dirty i.e. has been modified
        /// </summary>
        private bool m_bIsDirty;

        /// <summary>
        /// original value of the properties
        /// </summary>
        private ArrayList m_oOldPropertyList;

        /// <summary>
        /// the location of port button
        /// </summary>
        private Point m_oPortButtonLoc;

        /// <summary>
        /// the location of port line
        /// </summary>
        private Point m_oPortLineLoc;

        /// <summary>
        /// Environment Reference
        /// </summary>
        protected IEnvironment m_oEnv;

        /// <summary>
        /// Basic Helper Class Instance
        /// </summary>
        private CBasicHelperClass m_oHelperClass;

        #endregion

        #region properties

        /// <summary>
        /// the network number of connected lines
        /// </summary>
        public string ConnectedLineNum
        {
            get { return m_sConnectedLineNum; }
            set
            {
                // The port is marked dirty only when the value actually changes. Setting the same
                // value again never clears an existing dirty flag.
                if (value != m_sConnectedLineNum)
                {
                    IsDirty = true;
                }

                m_sConnectedLineNum = value;
            }
        }

        /// <summary>
        /// port is used or not
        /// </summary>
        public bool IsUsed
        {
            get { return m_bIsUsed; }
            set
            {
                // The port is marked dirty only on a real change. Setting it back to the original
                // value does not clear the flag.
                if (value != m_bIsUsed)
                {
                    IsDirty = true;
                }

                m_bIsUsed = value;
            }
        }

        /// <summary>
        /// colour of the port
        /// </summary>
        public Color DisplayColour
        {
            get { return m_oDisplayColour; }
        }

        /// <summary>
        /// display text of the port
        /// </summary>
        public string DisplayText
        {
            get { return m_sDisplayText; }
            set { m_sDisplayText = value; }
        }

        /// <summary>
        /// font with which display text needs to rendered 
        /// </summary>
        public Font DisplayFont
        {
            get { return m_oDisplayFont; }
        }

        /// <summary>
        /// the location of number shown for different network of part with Connected Lines
        /// </summary>
        public Point ConnectedLineLocation
        {
            get { return m_oConnectedLineLocation; }
            set { m_oConnectedLineLocation = value; }
        }

        /// <summary>
        /// the start location of  Connected Lines
        /// </summary>
        public Point ConnectedLineStart
        {
            get { return m_oConnectedLineStart; }
            set { m_oConnectedLineStart = value; }
        }

        /// <summary>
        /// the location of port line
        /// </summary>
        public Point PortLineLocation
        {
            get { return m_oPortLineLoc; }
            set { m_oPortLineLoc = value; }
        }

        /// <summary>
        /// the location of port button
        /// </summary>
        public Point PortButtonLocation
        {
            get { return m_oPortButtonLoc; }
            set { m_oPortButtonLoc = value; }
        }

        /// <summary>
        /// net interface  represented by this port
        /// </summary>
        public IConfigurationNode NetInterface
        {
            get { return m_oNetInterface; }
            set { m_oNetInterface = value; }
        }

        /// <summary>
        /// panel connected to this port
        /// </summary>
        public CDrawingElement ConnectedPanel
        {
            get { return m_oConnectedPanel; }
            set { m_oConnectedPanel = value; }
        }

        /// <summary>
        /// is this instance dirty i.e. has been modified
        /// </summary>
        public bool IsDirty
        {
            get { return m_bIsDirty; }
            set { m_bIsDirty = value; }
        }

        /// <summary>
        /// port rectangle
        /// </summary>
        public System.Drawing.Rectangle PortRectangle
        {
            get { return m_oPortRectangle; }
            set { m_oPortRectangle = value; }
        }

        #endregion

        #region constructors

        /// <summary>
        /// Constructor when only Environment is passed
        /// </summary>
        /// <param name="oEnv">Environment</param>
        public CPort(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
            m_oHelperClass = CBasicHelperClass.Instance;
            m_oOldPropertyList = new ArrayList();
            m_oConnectedLineLocation = new Point();
            m_bIsDirty = false;

            m_oDisplayFont = new Font("Verdana", 8,
                                      FontStyle.Regular);

            // This constructor takes no interface, so no snapshot is taken and the save and cancel
            // methods do nothing for this port.
            m_oDisplayColour = Color.Green;
        }

        /// <summary>
        /// constructor for the port
        /// </summary>
        /// <param name="oEnv">Environment</param>
        /// <param name="oDrawElement">element connected to the port</param>
        /// <param name="oNetInterface">network interface corresponding to the port</param>
        public CPort(IEnvironment oEnv, CDrawingElement oDrawElement, IConfigurationNode oNetInterface)
        {
            m_oEnv = oEnv;
            m_oHelperClass = CBasicHelperClass.Instance;
            m_oNetInterface = oNetInterface;
            m_oConnectedPanel = oDrawElement;
            m_oOldPropertyList = new ArrayList();
            m_oConnectedLineLocation = new Point();
            m_oPortButtonLoc = new Point();
            m_oPortLineLoc = new Point();
            m_bIsDirty = false;

            m_oDisplayFont = new Font("Verdana", 8,
                                      FontStyle.Regular);
            // The snapshot is taken before any field is filled from the interface, so a later
            // CancelChanges restores the values the interface held when this port was built.
            SaveOldProperties();
            m_bIsConnectedLineVisible = true;
            if (m_oNetInterface != null)
            {
                string strPortType = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(70054), m_oNetInterface);

                //check for Server Port Connection
                if ((strPortType == "OPC_SERVER") ||
                    (strPortType == "MCP_SERVER") ||
                    (strPortType == "FSI_SERVER") ||
                    (strPortType == Ixdalin.BT.RPS.Domain.Panel.PanelNodeType.ServerBacnet.Name))
                {
                    // Server ports get a fixed line name and black colour. Used state, address and
                    // display text are not read for them, so IsUsed stays false and DisplayText
                    // stays null.
                    m_sConnectedLineNum = "ServerLine";
                    m_oDisplayColour = Color.Black;
                }
                else
                {
                    string sIsUsed = m_oHelperClass.GetSaveValue(m_oEnv.GetResource(91410), m_oNetInterface);
                    // Only the exact value "ST_YES" counts as used. Any other value, including an
                    // empty one, leaves the port unused.
                    m_bIsUsed = sIsUsed == "ST_YES";

                    m_sConnectedLineNum = oNetInterface.GetPropertyValue(m_oEnv.GetResource(70058));

                    string sAddress = oNetInterface.GetPropertyValue(m_oEnv.GetResource(70057));

                    switch (m_oHelperClass.GetSaveValue(m_oEnv.GetResource(70056), m_oNetInterface))
                    {

                        case "CAN":
                            m_oDisplayColour = Color.MediumSeaGreen;
                            // For example, an address of "5" gives the text "CAN 5".
                            m_sDisplayText = string.Format("{0} {1}", "CAN", sAddress);
                            break;

                        case "ETHERNET":
                            m_oDisplayColour = Color.Blue;
                            m_sDisplayText = string.Format("{0} {1}", "Eth", sAddress);
                            break;

                        default:
                            // An unrecognised port type gets the light control colour and no text.
                            m_oDisplayColour = SystemColors.ControlLightLight;
                            m_sDisplayText = string.Empty;
                            break;
                    }
                }
            }
            else
            {
                // A port built without an interface is shown in blue, and it has no snapshot to
                // save to or restore from.
                m_oDisplayColour = Color.Blue;
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// save the properties of port
        /// </summary>
        public void SaveOldProperties()
        {
            if (m_oNetInterface != null)
            {
                // Clearing first means the snapshot always holds exactly one full copy of the
                // current properties, never an old copy mixed with a new one.
                m_oOldPropertyList.Clear();
                m_oNetInterface.CopyAllProperties(m_oOldPropertyList, null);
            }
        }

        /// <summary>
        /// save the properties of the port which has been modified
        /// </summary>
        /// <param name="bUpdateOldProperties">update the back up of port properties or not</param>
        public void SaveChangesToNetInterfaces(Boolean bUpdateOldProperties)
        {
            if (m_oNetInterface != null)
            {
                int iConfigLineNoPos = m_oNetInterface.GetPropertyPosition(m_oEnv.GetResource(70058));
                int iIsUsedPos = m_oNetInterface.GetPropertyPosition(m_oEnv.GetResource(91410));

                /* check for properties modification only if it present */
                var oDependencyManager = (CDependencyManager)m_oEnv.GetObject(CEnvironmentClassKeys.DependencyManagerKey);

                // A negative position means the interface has no such property, and that property
                // is left untouched.
                if (iIsUsedPos >= 0)
                {
                    //update the is-used propertyvalue
                    if (m_bIsUsed)
                    {
                        m_oNetInterface.SetPropertyValue(iIsUsedPos, "ST_YES");

                        if (bUpdateOldProperties)
                        {
                            // The snapshot is indexed by the interface's property position.
                            // SaveOldProperties must have filled it so that it holds an entry at
                            // this position.
                            m_oOldPropertyList[iIsUsedPos] = "ST_YES";
                        }
                    }
                    else
                    {
                        m_oNetInterface.SetPropertyValue(iIsUsedPos, "ST_NO");

                        if (bUpdateOldProperties)
                        {
                            m_oOldPropertyList[iIsUsedPos] = "ST_NO";
                        }
                    }
                }

                // The line number is written even when it did not change, but dependents are
                // notified only when it differs from the snapshot.
                if (iConfigLineNoPos >= 0)
                {
                    //update the process-line propertyvalue
                    m_oNetInterface.SetPropertyValue(iConfigLineNoPos, m_sConnectedLineNum);

                    // Dependents are notified only when the line number differs from the snapshot.
                    // This test must run before the snapshot is overwritten below, or a changed
                    // line would never reach the dependency manager.
                    if (oDependencyManager != null && (m_oOldPropertyList[iConfigLineNoPos] == null ? null : m_oOldPropertyList[iConfigLineNoPos].ToString()) != m_sConnectedLineNum)
                    {
                        oDependencyManager.OnUpdateOfProperties(m_oNetInterface, m_oNetInterface.LinkedTreeNode, m_oOldPropertyList);
                        oDependencyManager.UpdateDisplayNameOfNode(m_oNetInterface, m_oNetInterface.LinkedTreeNode);
                    }

                    if (bUpdateOldProperties)
                    {
                        // With bUpdateOldProperties false the snapshot is kept, so a later
                        // CancelChanges still goes back to the values from before this save.
                        m_oOldPropertyList[iConfigLineNoPos] = m_sConnectedLineNum;
                    }
                }

                // The dirty flag is cleared only when an interface exists. A port without one
                // stays dirty once marked.
                m_bIsDirty = false;
            }
        }

        /// <summary>
        /// restore the changes that has been made
        /// </summary>
        public void CancelChanges()
        {
            if (m_oNetInterface != null)
            {
                for (int iIndex = 0; iIndex < m_oNetInterface.m_iNoOfProperties; iIndex++)
                {
                    // Null snapshot entries are skipped, and those properties keep their current
                    // value.
                    if (m_oOldPropertyList[iIndex] != null)
                    {
                        m_oNetInterface.SetPropertyValue(iIndex, m_oOldPropertyList[iIndex].ToString());
                    }
                }

                int iConfigLineNoPos = m_oNetInterface.GetPropertyPosition(m_oEnv.GetResource(70058));
                int iIsUsedPos = m_oNetInterface.GetPropertyPosition(m_oEnv.GetResource(91410));

                if (iIsUsedPos >= 0)
                {
                    // After the interface is restored, the cached fields are re-read from the same
                    // snapshot so the drawing matches the interface again.
                    m_bIsUsed = (m_oOldPropertyList[iIsUsedPos] != null && m_oOldPropertyList[iIsUsedPos].ToString() == "ST_YES");
                }

                if (iConfigLineNoPos >= 0)
                {
                    m_sConnectedLineNum = m_oOldPropertyList[iConfigLineNoPos] == null ? null : m_oOldPropertyList[iConfigLineNoPos].ToString();
                }
            }
        }
#endregion
    }
}
