using BRATEZA.PanelConfig.Common;
using System;
using System.Windows.Forms;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Sets the caption prefix and tree icon of an LED port node.
    /// </summary>
    public class CLedPortLedModuleDependency : CStatusNodeDependency
    {
        /// <summary>
        /// Holds the port-number property name, read once from the resources in the constructor.
        /// </summary>
        private string m_sPortNumber;

        public CLedPortLedModuleDependency(IEnvironment Env) : base(Env)
        {
            this.m_sPortNumber = this.m_oEnv.GetResource(0x4e30);
        }

        public override bool OnLoadFromSavedFile(IConfigurationNode oCurrentNode)
        {
            // Marks the display name as not computed before the base load runs.
            oCurrentNode.DisplayNameComputed = false;
            return base.OnLoadFromSavedFile(oCurrentNode);
        }

        public override bool UpdateDisplayNameOfNode(IConfigurationNode oCurrentNode, TreeNode oCurrentTreeNode)
        {
            bool flag = false;
            int num = 0;
            string resource = "";
            bool flag2 = false;
            flag = base.UpdateDisplayNameOfNode(oCurrentNode, oCurrentTreeNode);
            // Outside an ATG420 parent the port number decides the icon; under ATG420 the saved
            // colour value does.
            if (oCurrentNode.m_oParent.GetNodeName() != "ATG420")
            {
                try
                {
                    // int.Parse is tried first, and ConvertToInt is the fallback when it throws.
                    num = int.Parse(oCurrentNode.GetPropertyValue(this.m_sPortNumber));
                }
                catch (Exception)
                {
                    num = CBasicHelperClass.ConvertToInt(oCurrentNode.GetPropertyValue(this.m_sPortNumber));
                }
                // Port number 0 leaves both the caption and the icon unchanged.
                if (num != 0)
                {
                    // Odd ports get the 0x145ca caption prefix and image 2, for example port 3;
                    // even ports get 0x145cb and image 3, for example port 4.
                    if ((num % 2) != 0)
                    {
                        flag2 = true;
                        resource = this.m_oEnv.GetResource(0x145ca);
                    }
                    else
                    {
                        flag2 = false;
                        resource = this.m_oEnv.GetResource(0x145cb);
                    }
                    // The prefix is added in front of the caption on each call and is separated by
                    // a space.
                    oCurrentNode.m_sDialogCaption = resource + " " + oCurrentNode.m_sDialogCaption;
                    // The caption is changed even when there is no tree node; only the icon needs
                    // one.
                    if (oCurrentTreeNode != null)
                    {
                        if (flag2)
                        {
                            oCurrentTreeNode.SelectedImageIndex = 2;
                            oCurrentTreeNode.ImageIndex = 2;
                        }
                        else
                        {
                            oCurrentTreeNode.SelectedImageIndex = 3;
                            oCurrentTreeNode.ImageIndex = 3;
                        }
                    }
                }
            }
            else if (oCurrentTreeNode != null)
            {
                string saveValue = ((CBasicHelperClass) this.m_oHelperClass).GetSaveValue(this.m_oEnv.GetResource(0x16540), oCurrentNode);
                // Yellow maps to image 3, red to 2 and green to 24; any other saved value leaves
                // the icon as it is.
                if (saveValue == "LCT_YELLOW")
                {
                    oCurrentTreeNode.SelectedImageIndex = 3;
                    oCurrentTreeNode.ImageIndex = 3;
                }
                else if (saveValue == "LCT_RED")
                {
                    oCurrentTreeNode.SelectedImageIndex = 2;
                    oCurrentTreeNode.ImageIndex = 2;
                }
                else if (saveValue == "LCT_GREEN")
                {
                    oCurrentTreeNode.SelectedImageIndex = 0x18;
                    oCurrentTreeNode.ImageIndex = 0x18;
                }
            }
            return flag;
        }
    }
}
