/*
 * Plain holder grouping an SI number, a sub number, an SI type string and a network tree node.
 */
namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    using BRATEZA.PanelConfig.MagicPanelDataObjects;

    public class SYSTEMAddress
    {
        public int SiNumber { get; set; }
        public int SubNumber { get; set; }
        public string SiType { get; set; }
        public CTreeNodeNetwork Network { get; set; }
    }
}
