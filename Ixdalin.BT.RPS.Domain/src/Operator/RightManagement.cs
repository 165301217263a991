/*
 * Holds operator rights grouped into levels; Levels stays null until something assigns it.
 */
namespace Ixdalin.BT.RPS.Domain.Operator
{
    public class RightManagement
    {
        public RightManagementLevel[] Levels { get;  set;}
    }
}
