/*
 * Pairs a numeric level with its array of Right entries; Rights starts null.
 */
namespace Ixdalin.BT.RPS.Domain.Operator
{
    public class RightManagementLevel
    {
        public int Level { get;  set;}
        public Right[] Rights { get;  set;}
    }
}
