using System;

using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;
using BRATEZA.PanelConfig.MagicPanelDependency;
using BRATEZA.PanelConfig.MagicPanelGUI;
using BRATEZA.PanelConfig.MagicPanelToolbar;

namespace BRATEZA.PanelConfig.ConfigControl
{
    /// <summary>
    /// This class is the Factory create for all Panel specific objects
    /// </summary>
    public class CPanelSpecificObjectCreation
    {
        /// <summary>
        /// Every created object receives this same environment.
        /// </summary>
        IEnvironment m_oEnv = null;

        /// <summary>
        /// Constructor of class CPanelSpecificObjectCreation
        /// </summary>
        /// <param name="oEnv" type="IEnvironment">
        ///     <para>Environment Object</para>
        /// </param>
        /// <returns>No return value</returns>
        public CPanelSpecificObjectCreation(IEnvironment oEnv)
        {
            m_oEnv = oEnv;
        }

        /// <summary>
        /// This method is to create the Addition object of the Panel
        /// </summary>
        /// <returns>CAddition</returns>
        public CAddition CreateAdditionObject()
        {
            return new CMagicPanelAddition(m_oEnv);
        }

        /// <summary>
        /// This method is to create the Deletion object of the Panel
        /// </summary>
        /// <returns>CDeletion</returns>
        public CDeletion CreateDeletionObject()
        {
            return new CMagicPanelDeletion(m_oEnv);
        }

        /// <summary>
        /// This method is to create the XMLReadWrite object of the Panel
        /// </summary>
        /// <returns>CXMLReadWrite</returns>
        public CXMLReadWrite CreateXMLReadWriteObject()
        {
            CXMLReadWrite oXMLReadWrite;

            // Panels older than version 2.1 use the base XML reader and writer; 2.1 and later use
            // the dedicated subclass.
            if (!m_oEnv.IsPanel_2_1_And_Above)
                oXMLReadWrite = new CMagicPanelXMLReadWrite(m_oEnv);
            else
                oXMLReadWrite = new CMagicPanelXMLReadWrite_Panel_2_1(m_oEnv);

            return oXMLReadWrite;
        }

        /// <summary>
        /// This method is to create the GUIManager object of the Panel
        /// </summary>
        /// <returns>CGUIManager</returns>
        public CGUIManager CreateGUIManager()
        {
            return new CMagicPanelGUIManager(m_oEnv);
        }

        /// <summary>
        /// This method is to create the DependencyManager object of the Panel
        /// </summary>
        /// <returns>CDependencyManager</returns>
        public CDependencyManager CreateDependencyManager()
        {
            return new CMagicPanelDependencyManager(m_oEnv);
        }

        /// <summary>
        /// This method is to create the ToolBarOperationsManager object of the Panel
        /// </summary>
        /// <returns>CToolBarOperationsManager</returns>
        public CToolBarOperationsManager CreateToolBarOperationsManager()
        {
            return new CMagicPanelToolBarOperationsManager(m_oEnv);
        }
    }
}
