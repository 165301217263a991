/*
 * Exported panel of a network node: label, SI number, country, redundancy flag, startup language,
 * license, its onboard elements and the modules in its slots.
 */
namespace Ixdalin.BT.RPS.Domain.Export
{
    public class Panel
    {
        public string Label { get; set; }

        public int SiNumber { get; set; }

        public string Country { get; set; }

        public bool Redundancy { get; set; }

        public string StartupLanguage { get; set; }

        public string License { get; set; }

        public Onboard Onboard { get; set; }

        public Module[] Modules { get; set; }
    }
}
