using Localization;

namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.Panel
{
    public class PanelLedOverviewContent
    {
        /// <summary>
        /// Gets or sets a Logo property.
        /// </summary>
        public string Logo { get; set; }
        
        /// <summary>
        /// Gets or sets a Function property.
        /// </summary>
        public string Function { get; set; }

        /// <summary>
        /// Gets or sets a Address property.
        /// </summary>
        public string[] Addresses { get; set; }
        
        /// <summary>
        /// Gets or sets a Description property.
        /// </summary>
        public string Description { get; set; }
    }
}
