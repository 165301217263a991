/*
 * Chooses which dialog resource opens when an administration node is double-clicked. It first
 * scans every sub-node type the parent can hold for one that is an activation type but not an
 * administration type and has a dialog file. Failing that, it uses the clicked node's own default
 * dialog file. The clicked node is returned in every case.
 */
using System.Collections.Generic;
using BRATEZA.PanelConfig.Common;

namespace  BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// This is the class that handles custom logic for the panel CGeneralAdministrationDependency
    /// </summary>
   public class CGeneralAdministrationDependency : CAllActivationAdminDependency
    {
        /// <summary>
       /// Constructor of CGeneralAdministrationDependency
       /// </summary>
       /// <param name="Env">The environment</param>
       public CGeneralAdministrationDependency(IEnvironment Env): base(Env)
        {
        }

        public override IConfigurationNode OnDoubleClick(IConfigurationNode oNodeDoubleClickedUpon, ref string sDialogResourceFile)
        {
            List<IDefaultConfigurationNode> oAllSubNodes = new List<IDefaultConfigurationNode>();
            oNodeDoubleClickedUpon.m_oParent.GetAllPossibleSubNodes(oAllSubNodes);

            foreach (IDefaultConfigurationNode oNodeToCheck in oAllSubNodes)
            {
                // The first match in list order wins and ends the search, so later matching types
                // are never considered.
                if (oNodeToCheck.IsType("ACTIVATION_TYPE") &&
                    !oNodeToCheck.IsType("ADMINISTRATION_TYPE") &&
                    oNodeToCheck.m_oDefaultProperties.ContainsKey(DefaultProperties.ppDialogFile))
                {
                    sDialogResourceFile = oNodeToCheck.m_oDefaultProperties[DefaultProperties.ppDialogFile];
                    return oNodeDoubleClickedUpon;
                }
            }

            // When neither source has a dialog file, sDialogResourceFile keeps whatever value the
            // caller passed in.
            if (!oNodeDoubleClickedUpon.m_oDefaultNode.m_oDefaultProperties.ContainsKey(DefaultProperties.ppDialogFile))
            {
                return oNodeDoubleClickedUpon;
            }

            sDialogResourceFile = oNodeDoubleClickedUpon.m_oDefaultNode.m_oDefaultProperties[DefaultProperties.ppDialogFile];

            return oNodeDoubleClickedUpon;
        }
    }
}
