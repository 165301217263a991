/*
 * Migrates a loaded configuration node when its data version is older than the current default
 * version and also below 2.1.0. Only a node named TRANSFER is changed, by setting one property to
 * 8192. Any exception raised while reading versions or updating is swallowed.
 */
using System;
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CMagicPanelSchemaUpdations
    {
        private IEnvironment m_oEnv;

        public CMagicPanelSchemaUpdations(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
        }

        public void UpdateConfiguration(IConfigurationNode oNode)
        {
            try
            {
                CDataVersion oTargetSchema = new CDataVersion(m_oEnv.m_sDefaultXMLFileVersionNumber);
                // The source version comes from the configuration header object stored in the
                // environment.
                CDataVersion oSourceSchema = ((CXMLHeader)m_oEnv.GetObject(CEnvironmentClassKeys.ConfigHeaderObject)).DataVerionObject;
                if (PropertyUpdateRequired(oTargetSchema, oSourceSchema))
                {
                    if (oNode.GetNodeName() == "TRANSFER")
                    {
                        UpdateTransferSettings(oNode);
                    }
                }
            }
            catch (Exception)
            {}   
        }

        private bool PropertyUpdateRequired(CDataVersion oTargetSchema, CDataVersion oSourceSchema)
        {
            bool bReturnValue = false;

            // Both conditions must hold. For example, a file at 2.0.5 qualifies when the default
            // version is newer, while a file at 2.1.0 or later never does.
            if ((oTargetSchema.CompareWith(oSourceSchema) > 0) && (oSourceSchema.CompareWith("2.1.0") < 0))
            {
                bReturnValue = true;
            }
            return bReturnValue;
        }

        private void UpdateTransferSettings(IConfigurationNode oNode)
        {
            oNode.SetPropertyValue(m_oEnv.GetResource(67061), "8192");
        }
    }
}
