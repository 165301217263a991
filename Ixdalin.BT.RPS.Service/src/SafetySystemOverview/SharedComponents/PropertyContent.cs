/*
 * One name/value pair, drawn as a row of a property table.
 */
namespace Ixdalin.BT.RPS.Service.SafetySystemOverview.SharedComponents
{
    public class PropertyContent
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
