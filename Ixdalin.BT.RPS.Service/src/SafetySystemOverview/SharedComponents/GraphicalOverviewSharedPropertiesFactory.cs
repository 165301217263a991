/*
 * Creates a new shared graphical overview properties object on each call and returns it through
 * its interface.
 */
namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents
{
    public class GraphicalOverviewSharedPropertiesFactory
    {
        public static IGraphicalOverviewSharedProperties GetGraphicalOverviewSharedPropertiesAccessObject()
        {
            return new GraphicalOverviewSharedProperties();
        }
    }
}
