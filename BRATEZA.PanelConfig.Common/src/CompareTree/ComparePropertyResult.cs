/*
 * Adds a settable device property name to a comparison result, keeping the base class's one-node
 * and source/target constructors.
 */
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.CompareTree
{
    public class ComparePropertyResult : CompareResult
    {
        #region Constructors

        public ComparePropertyResult(IConfigurationNode node) : base(node)
        {
        }

        public ComparePropertyResult(IConfigurationNode source, IConfigurationNode target) : base(source, target)
        {
        }

        #endregion // Constructors

        #region Instance Properties
        
        /// <summary>
        /// Neither constructor sets this, so it keeps its default value until a caller assigns it.
        /// </summary>
        public DevicePropertyName Property { get; set; }

        #endregion // Instance Properties
    }
}
