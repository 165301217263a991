/*
 * Network switch of the export with its numbered ports.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class Switch : System.ICloneable
    {
        public string Description { get; set; }

        public int Number { get; set; }

        public Port[] Ports { get; set; }

        /// <summary>
        /// Shallow copy: the clone and the original share one Ports array.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
