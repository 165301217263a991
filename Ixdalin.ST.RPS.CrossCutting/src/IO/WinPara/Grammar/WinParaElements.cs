/*
 * Collects the literal element names of the WinPara configuration grammar as string constants, so
 * every piece of code that names an element shares one spelling. The struct carries no instance
 * data. Because each value is const, it is compiled into every assembly that references it, so
 * changing one takes effect there only after those assemblies are rebuilt.
 */
namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara.Grammar
{
    public struct WinParaElements
    {
        public const string BuildingGroupAddress = "baugruppenAdrNV";
        public const string BuildingGroupAbbreviation = "BG";
        public const string BusTopology = "busTopologie";
        public const string ConfigurationName = "dateiname";
        public const string Comment = "kommentar";
        public const string ConnectionPoint = "anschlusspunkt";
        /// <summary>
        /// A spaced, capitalised label, while ConnectionPoint keeps the camel-case key, so both
        /// spellings exist side by side.
        /// </summary>
        public const string ConnectionPointUnabbreviated = "Anschluss Punkt";
        public const string CustomerAddress = "kundenStrasse";
        public const string CustomerContractNumber = "vertragsNummer";
        public const string CustomerName = "kundenName";
        public const string CustomerPostalCode = "kundenPostleitz";
        public const string CustomerPhone1 = "kundenTelefon1";
        public const string CustomerPhone2 = "kundenTelefon2";
        public const string GroupAddress = "naechstemgrpAdresse";
        /// <summary>
        /// Like ConnectionPointUnabbreviated, this value holds a space, unlike the other keys.
        /// </summary>
        public const string IntrusionConfigurationChecker = "AwugAnlage isdn";
        public const string LsnBus = "lzNichtBetriebsbereiteMelder";
        public const string Network = "Anlagenverbund";
        public const string NextShortInfoNlt = "naechsteKurzinfoNLT";
        public const string NotificationGroupAddress = "meldergruppenAdresse";
        public const string Panel = "Anlage";
        public const string PanelIdentifier = "anlagenKennung";
        public const string PeripheralControl = "Peripheriesteuerung";
        public const string ShortDescription = "kurzInfo";
        public const string Starter = "DateiBeschreibung";
        public const string Version = "version";
    }
}
