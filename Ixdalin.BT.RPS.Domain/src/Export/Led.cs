/*
 * Exported LED: label, security item and sub number, type text, image path.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class Led
    {
        public string Label { get; set; }

        public int SiNumber { get; set; }

        public int SubNumber { get; set; }

        public string SiType { get; set; }

        public string ImagePath { get; set; }
    }
}
