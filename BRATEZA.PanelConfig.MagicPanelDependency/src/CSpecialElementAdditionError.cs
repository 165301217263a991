/*
 * Decides whether to warn that an element cannot be added, shows that warning, and then suppresses
 * further reports while a shared static flag stays set. A warning applies only under a module node
 * named LSN1500_MODULE, and only for nodes named NSB100 or NBK100, or, for configuration nodes,
 * any node in their sub-tree. CheckAndDisplayError joins the check to DisplayError, which sets the
 * flag, requests a progress bar refresh and shows a message from a resource.
 */
using System.Runtime;
using BRATEZA.PanelConfig.Common;
using System.Windows.Forms;
using BRATEZA.UTIL;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
   public class CSpecialElementAdditionError
    {
        /// <summary>
        /// Shared by all instances; once it is true, both IsErrorReportRequired overloads return
        /// false. Nothing in this class clears it.
        /// </summary>
        public static bool ErrorShown;
        private IEnvironment m_oEnv;
        private CExtendedHelperClass m_oHelperClass;

        public CSpecialElementAdditionError(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
            m_oHelperClass = new CExtendedHelperClass();
        }

        /// <summary>
        /// Default-node overload: uses oModule exactly as given, with no lookup, and checks only
        /// the node's own name, not any sub-nodes.
        /// </summary>
        public bool IsErrorReportRequired(IDefaultConfigurationNode oNodeInQuestion , IConfigurationNode oModule)
        {
            bool bIsErrorReportRequired = false;
            IConfigurationNode _oModuleNode = oModule;
           
            if (!ErrorShown)
            {
                if ((_oModuleNode != null) && (_oModuleNode.GetNodeName() == "LSN1500_MODULE"))
                {
                    bIsErrorReportRequired = IsErrorRequired(oNodeInQuestion.m_sNodeName);
                }
                else
                {
                    bIsErrorReportRequired = false;
                }
            }
            return bIsErrorReportRequired;
        }

        public bool IsErrorReportRequired(IConfigurationNode oNodeInQuestion, IConfigurationNode oModule)
        {
            bool bIsErrorReportRequired = false;
            IConfigurationNode _oModuleNode = oModule;

            if (!ErrorShown)
            {
                // If no module is given, or it is not of type LSNMODULES, the module is looked up
                // from the node through the helper.
                if ((_oModuleNode == null) || (_oModuleNode.m_oDefaultNode.IsType("LSNMODULES") == false))
                {
                    _oModuleNode = m_oHelperClass.SetSelectedPPTypeNode(oNodeInQuestion, "LSNMODULES", true);
                }

                if ((_oModuleNode != null) && (_oModuleNode.GetNodeName() == "LSN1500_MODULE"))
                {
                    bIsErrorReportRequired = IsErrorRequired(oNodeInQuestion);
                }
                else
                {
                    bIsErrorReportRequired = false;
                }
            }
            return bIsErrorReportRequired;
        }

        private bool IsErrorRequired(string sNodeName)
        {
            bool bIsErrorRequired = false;

            if (sNodeName == "NSB100" || sNodeName == "NBK100")
            {
                bIsErrorRequired = true;
            }
            return bIsErrorRequired;

        }

        /// <summary>
        /// Depth-first search that returns true as soon as the node or any descendant has a
        /// matching name; a node whose m_oSubNodes is null ends its branch.
        /// </summary>
        private bool IsErrorRequired(IConfigurationNode oNodeInQuestion)
        {
            bool bIsErrorRequired = false;
            string sNodeName = oNodeInQuestion.GetNodeName();
            bIsErrorRequired = IsErrorRequired(sNodeName);

            if (bIsErrorRequired == false)
            {
                if (oNodeInQuestion.m_oSubNodes != null)
                {
                    foreach (IConfigurationNode _oNode in oNodeInQuestion.m_oSubNodes)
                    {
                        bIsErrorRequired = IsErrorRequired(_oNode);
                        if (bIsErrorRequired)
                        {
                            break;
                        }
                    }
                }
            }
            return bIsErrorRequired;
        }

        /// <summary>
        /// Sets the flag before the message is shown, so later checks stay quiet.
        /// </summary>
        public void DisplayError()
        {
            ErrorShown = true;
            CAddition.ProgressBarRefreshRequired = true;
            CMessageBox.Show(m_oEnv.GetResource(10495), m_oEnv.m_sGeneralCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// searches whether error should be displayed for current item and its sub item.
        /// </summary>
        public void CheckAndDisplayError(IConfigurationNode oNodeInQuestion, IConfigurationNode oModule)
        {
            if (IsErrorReportRequired(oNodeInQuestion, oModule))
            {
                DisplayError();
            }
        }
    }
}
