/*
 * Records one import/export problem: the node that has the error, the related imported node and
 * the kind of error, all set once in the constructor. IsImportedNode and IsExportedNode classify
 * the error node by its runtime type. A node of any other type makes both false.
 */
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDataObjects;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    public class CImportExportError
	{
		public enum ImportExportErrorType 
		{
			ScopeMismatch,
			NoExportedNode,
			NoImportedPhysicalNode,
			NoPhysicalNode,
			GhostElement,
			Unresolved
		}

        private IConfigurationNode m_oNodeWithError;

        private ImportExportErrorType m_oErrorType;

        private IConfigurationNode m_oImportedNode;

        public ImportExportErrorType ErrorType
        {
            get{return m_oErrorType;}
        }

        public bool IsImportedNode
        {
            get
            {
                // Imported SIs and imported counters both count as imported nodes.
                return ((m_oNodeWithError is CImportedSi) || (m_oNodeWithError is CTreeNodeImportedCounter));
            }
        }

        public bool IsExportedNode
        {
            get
            {
                // Exported SIs and exported counters both count as exported nodes.
                return ((m_oNodeWithError is CExportedSi) || (m_oNodeWithError is CTreeNodeExportedCounter));
            }
        }

        public IConfigurationNode NodeWithError
        {
            get{return m_oNodeWithError;}
        }

        public IConfigurationNode ImportedNode
        {
            get{return m_oImportedNode;}
        }

		public CImportExportError(IConfigurationNode oErrorNode
            ,IConfigurationNode oImportedNode
            ,ImportExportErrorType oErrorType)
		{
            m_oNodeWithError = oErrorNode;
            m_oImportedNode = oImportedNode;
            m_oErrorType = oErrorType;
		}
	}
}
