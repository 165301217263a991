/*
 * Gives each configuration property tag one shared name object. The public static fields hold the
 * known tags, and FromString resolves a tag text through a lazily built, case-sensitive dictionary
 * of the names GetAll yields. It returns the matching field, or a new name for a tag that no field
 * holds. IsValid consults the same dictionary, so a name made for an unknown tag reports false.
 * The implicit conversion to string returns the tag text, so a name can go wherever a tag string
 * is expected, and a null name passes through as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.Common.Domain.Data
{
    /// <summary>
    /// Names of the node properties. Each value is the XML tag of the property in a configuration
    /// file (lower camel case, as "siNumber", "subNumber", "nodeType" are read elsewhere), so a name
    /// converts to and from its tag text.
    /// </summary>
    public sealed class DevicePropertyName : EnumerationString
    {
        /// <summary>
        /// The dictionary is deferred until the first FromString or IsValid call. Static fields
        /// initialise in text order and this one comes before every name below, so filling it
        /// during type initialisation could run before those names are assigned. Grouping by Name
        /// and taking First keeps the earliest instance if two fields share a tag, where
        /// ToDictionary alone would throw on the duplicate key. Keys compare ordinally, so
        /// "siNumber" and "SiNumber" are different tags.
        /// </summary>
        private static readonly Lazy<Dictionary<string, DevicePropertyName>> ByTag =
            new Lazy<Dictionary<string, DevicePropertyName>>(() => GetAll<DevicePropertyName>()
                .GroupBy(a => a.Name, StringComparer.Ordinal)
                .ToDictionary(a => a.Key, a => a.First(), StringComparer.Ordinal));

        /// <summary>
        /// The constructor is private, so names come only from the fields below or from FromString
        /// for a tag that no field holds.
        /// </summary>
        private DevicePropertyName(string name)
            : base(name)
        {
        }

        /// <summary>
        /// The XML tag of the property (the same text as Name).
        /// </summary>
        public string Value => Name;

        /// <summary>
        /// The text passed to each constructor must match the file's tag exactly, case included,
        /// because lookups are ordinal. The field names differ from their tags only by a raised
        /// first letter.
        /// </summary>
        public static readonly DevicePropertyName Action = new DevicePropertyName("action");

        public static readonly DevicePropertyName AlarmCurrent = new DevicePropertyName("alarmCurrent");

        public static readonly DevicePropertyName AndZoneNr = new DevicePropertyName("andZoneNr");

        public static readonly DevicePropertyName Aux1CreepIMax = new DevicePropertyName("aux1CreepIMax");

        public static readonly DevicePropertyName Aux2CreepIMax = new DevicePropertyName("aux2CreepIMax");

        /// <summary>
        /// Av and AvDelay are separate keys. Lookup is by the whole tag and never by prefix, so
        /// "avDelay" never resolves to Av.
        /// </summary>
        public static readonly DevicePropertyName Av = new DevicePropertyName("av");

        public static readonly DevicePropertyName AvDelay = new DevicePropertyName("avDelay");

        public static readonly DevicePropertyName BatteryAlarmTime = new DevicePropertyName("batteryAlarmTime");

        public static readonly DevicePropertyName BatteryDischargeIMax = new DevicePropertyName("batteryDischargeIMax");

        public static readonly DevicePropertyName BatteryStandByTime = new DevicePropertyName("batteryStandByTime");

        public static readonly DevicePropertyName Blockable = new DevicePropertyName("blockable");

        public static readonly DevicePropertyName Bypassable = new DevicePropertyName("bypassable");

        public static readonly DevicePropertyName Capacity = new DevicePropertyName("capacity");

        public static readonly DevicePropertyName CertificateFileName = new DevicePropertyName("certificateFileName");

        public static readonly DevicePropertyName ClassAWiring = new DevicePropertyName("classAWiring");

        public static readonly DevicePropertyName ComAdr = new DevicePropertyName("comAdr");

        /// <summary>
        /// CompoundState and Cstate are separate keys, and neither tag resolves to the other.
        /// </summary>
        public static readonly DevicePropertyName CompoundState = new DevicePropertyName("compoundState");

        public static readonly DevicePropertyName Condition = new DevicePropertyName("condition");

        public static readonly DevicePropertyName ConditionNumber = new DevicePropertyName("conditionNumber");

        public static readonly DevicePropertyName ConditionSubject = new DevicePropertyName("conditionSubject");

        public static readonly DevicePropertyName ConnectedToNetlineNbr = new DevicePropertyName("connectedToNetlineNbr");

        public static readonly DevicePropertyName ConnectedWith = new DevicePropertyName("connectedWith");

        public static readonly DevicePropertyName ContactName = new DevicePropertyName("contactName");

        public static readonly DevicePropertyName Counter = new DevicePropertyName("counter");

        public static readonly DevicePropertyName Country = new DevicePropertyName("country");

        public static readonly DevicePropertyName CreepingShort = new DevicePropertyName("creepingShort");

        public static readonly DevicePropertyName CreepingShortDetectionOff = new DevicePropertyName("creepingShortDetectionOff");

        public static readonly DevicePropertyName Cstate = new DevicePropertyName("cstate");

        public static readonly DevicePropertyName CurrentConsumption = new DevicePropertyName("currentConsumption");

        public static readonly DevicePropertyName Description = new DevicePropertyName("description");

        public static readonly DevicePropertyName DetectorClass = new DevicePropertyName("detectorClass");

        public static readonly DevicePropertyName Direction = new DevicePropertyName("direction");

        public static readonly DevicePropertyName DisplayNetworkStates = new DevicePropertyName("displayNetworkStates");

        public static readonly DevicePropertyName DrillPattern = new DevicePropertyName("drillPattern");

        public static readonly DevicePropertyName Drillable = new DevicePropertyName("drillable");

        public static readonly DevicePropertyName Duration = new DevicePropertyName("duration");

        public static readonly DevicePropertyName En5413Enabled = new DevicePropertyName("en5413Enabled");

        public static readonly DevicePropertyName EnableCalibration = new DevicePropertyName("enableCalibration");

        /// <summary>
        /// Enabled matches only the whole tag "enabled". Tags that end in it, such as
        /// "en5413Enabled", are keys of their own.
        /// </summary>
        public static readonly DevicePropertyName Enabled = new DevicePropertyName("enabled");

        public static readonly DevicePropertyName EolResistor = new DevicePropertyName("eolResistor");

        public static readonly DevicePropertyName FailSafeState = new DevicePropertyName("failSafeState");

        public static readonly DevicePropertyName Feedback = new DevicePropertyName("feedback");

        public static readonly DevicePropertyName FeedbackDelay = new DevicePropertyName("feedbackDelay");

        public static readonly DevicePropertyName FeedbackVariant1 = new DevicePropertyName("feedbackVariant1");

        public static readonly DevicePropertyName FeedbackVariant2 = new DevicePropertyName("feedbackVariant2");

        public static readonly DevicePropertyName Filename = new DevicePropertyName("filename");

        /// <summary>
        /// The tag "id" is all lower case, unlike the "ID" ending of LsnTypeID and the "Id" in
        /// RadioId. Each casing is a different key, so "ID" alone resolves to a new name whose
        /// IsValid is false.
        /// </summary>
        public static readonly DevicePropertyName Id = new DevicePropertyName("id");

        public static readonly DevicePropertyName InterfaceNbr = new DevicePropertyName("interfaceNbr");

        public static readonly DevicePropertyName InvertActivation = new DevicePropertyName("invertActivation");

        /// <summary>
        /// The numbered variants are separate tags from the unnumbered InvertActivation, so
        /// "invertActivation1" never matches the plain one.
        /// </summary>
        public static readonly DevicePropertyName InvertActivation1 = new DevicePropertyName("invertActivation1");

        public static readonly DevicePropertyName InvertActivation2 = new DevicePropertyName("invertActivation2");

        public static readonly DevicePropertyName IpAddress = new DevicePropertyName("ipAddress");

        public static readonly DevicePropertyName IsRemote = new DevicePropertyName("isRemote");

        public static readonly DevicePropertyName IsUsed = new DevicePropertyName("isUsed");

        /// <summary>
        /// This tag starts with a lower-case "l" followed by "ED". FromString("LEDpresent") misses
        /// this key and returns a new name whose IsValid is false.
        /// </summary>
        public static readonly DevicePropertyName LEDpresent = new DevicePropertyName("lEDpresent");

        public static readonly DevicePropertyName Label = new DevicePropertyName("label");

        public static readonly DevicePropertyName LastElement = new DevicePropertyName("lastElement");

        public static readonly DevicePropertyName LineMonitoring = new DevicePropertyName("lineMonitoring");

        public static readonly DevicePropertyName LineResistance = new DevicePropertyName("lineResistance");

        public static readonly DevicePropertyName LineType = new DevicePropertyName("lineType");

        public static readonly DevicePropertyName LsnTypeID = new DevicePropertyName("lsnTypeID");

        public static readonly DevicePropertyName MasterSlot = new DevicePropertyName("masterSlot");

        public static readonly DevicePropertyName MaxResistance = new DevicePropertyName("maxResistance");

        public static readonly DevicePropertyName MinVoltage = new DevicePropertyName("minVoltage");

        public static readonly DevicePropertyName Mode = new DevicePropertyName("mode");

        public static readonly DevicePropertyName NacType = new DevicePropertyName("nacType");

        public static readonly DevicePropertyName NetGroup = new DevicePropertyName("netGroup");

        public static readonly DevicePropertyName NetNode = new DevicePropertyName("netNode");

        /// <summary>
        /// "newstate" is all lower case, as is "oldstate", unlike camel-cased tags such as
        /// "standByState". The text follows the file, not the casing of the field name.
        /// </summary>
        public static readonly DevicePropertyName Newstate = new DevicePropertyName("newstate");

        /// <summary>
        /// PanelQuery reads this property raw from the Network node and matches its text against
        /// the panel and remote keypad node types to find the panel type.
        /// </summary>
        public static readonly DevicePropertyName NodeType = new DevicePropertyName("nodeType");

        public static readonly DevicePropertyName NotificationDevice = new DevicePropertyName("notificationDevice");

        public static readonly DevicePropertyName NrOfDetectors = new DevicePropertyName("nrOfDetectors");

        public static readonly DevicePropertyName Number = new DevicePropertyName("number");

        public static readonly DevicePropertyName OemLogoFilename = new DevicePropertyName("oemLogoFilename");

        /// <summary>
        /// Short tags such as "on" and "off" are ordinary keys as well, so FromString("ON") misses
        /// them and yields an unknown name.
        /// </summary>
        public static readonly DevicePropertyName Off = new DevicePropertyName("off");

        public static readonly DevicePropertyName Oldstate = new DevicePropertyName("oldstate");

        public static readonly DevicePropertyName On = new DevicePropertyName("on");

        public static readonly DevicePropertyName OperatingMode = new DevicePropertyName("operatingMode");

        /// <summary>
        /// OperatingMode1 and OperatingMode2 are keys apart from OperatingMode, and no numbered tag
        /// falls back to the unnumbered one.
        /// </summary>
        public static readonly DevicePropertyName OperatingMode1 = new DevicePropertyName("operatingMode1");

        public static readonly DevicePropertyName OperatingMode2 = new DevicePropertyName("operatingMode2");

        /// <summary>
        /// This tag starts with a lower-case "p" followed by "Out". Only the exact text
        /// "pOut1Creep1Max" resolves here.
        /// </summary>
        public static readonly DevicePropertyName POut1Creep1Max = new DevicePropertyName("pOut1Creep1Max");

        public static readonly DevicePropertyName POut2Creep1Max = new DevicePropertyName("pOut2Creep1Max");

        public static readonly DevicePropertyName Pattern = new DevicePropertyName("pattern");

        public static readonly DevicePropertyName PhysAddr = new DevicePropertyName("physAddr");

        public static readonly DevicePropertyName PhysAddrOfEOLDevice = new DevicePropertyName("physAddrOfEOLDevice");

        public static readonly DevicePropertyName Port = new DevicePropertyName("port");

        public static readonly DevicePropertyName PortNumber = new DevicePropertyName("portNumber");

        /// <summary>
        /// This tag ends in upper-case "LED", whereas "lEDpresent" has a lower-case "l" at its
        /// start. Both casings are kept exactly as written.
        /// </summary>
        public static readonly DevicePropertyName PulsingLED = new DevicePropertyName("pulsingLED");

        public static readonly DevicePropertyName Pwd = new DevicePropertyName("pwd");

        public static readonly DevicePropertyName RadioId = new DevicePropertyName("radioId");

        public static readonly DevicePropertyName RadioType = new DevicePropertyName("radioType");

        public static readonly DevicePropertyName Redundancy = new DevicePropertyName("redundancy");

        public static readonly DevicePropertyName RedundantModule = new DevicePropertyName("redundantModule");

        public static readonly DevicePropertyName ResetOutput = new DevicePropertyName("resetOutput");

        public static readonly DevicePropertyName ResetUnlatchDelay = new DevicePropertyName("resetUnlatchDelay");

        public static readonly DevicePropertyName Resistor = new DevicePropertyName("resistor");

        public static readonly DevicePropertyName Rsn = new DevicePropertyName("rsn");

        public static readonly DevicePropertyName Scope = new DevicePropertyName("scope");

        public static readonly DevicePropertyName SerialNumber = new DevicePropertyName("serialNumber");

        public static readonly DevicePropertyName ShortCircuit = new DevicePropertyName("shortCircuit");

        /// <summary>
        /// PanelQuery reads this property from each onboard LED as an integer and stores it as that
        /// PanelLed's security item number.
        /// </summary>
        public static readonly DevicePropertyName SiNumber = new DevicePropertyName("siNumber");

        public static readonly DevicePropertyName SiType = new DevicePropertyName("siType");

        public static readonly DevicePropertyName Silenceable = new DevicePropertyName("silenceable");

        public static readonly DevicePropertyName Slot = new DevicePropertyName("slot");

        public static readonly DevicePropertyName StandByState = new DevicePropertyName("standByState");

        public static readonly DevicePropertyName StartupLanguage = new DevicePropertyName("startupLanguage");

        /// <summary>
        /// "subNumber", "subjectNumber" and "subjectSubNumber" are three distinct keys, with no
        /// partial matching between them.
        /// </summary>
        public static readonly DevicePropertyName SubNumber = new DevicePropertyName("subNumber");

        public static readonly DevicePropertyName SubType = new DevicePropertyName("subType");

        public static readonly DevicePropertyName Subject = new DevicePropertyName("subject");

        public static readonly DevicePropertyName SubjectNumber = new DevicePropertyName("subjectNumber");

        public static readonly DevicePropertyName SubjectSubNumber = new DevicePropertyName("subjectSubNumber");

        public static readonly DevicePropertyName SumPower = new DevicePropertyName("sumPower");

        public static readonly DevicePropertyName Supervised = new DevicePropertyName("supervised");

        public static readonly DevicePropertyName SynProtocol = new DevicePropertyName("synProtocol");

        public static readonly DevicePropertyName Target = new DevicePropertyName("target");

        public static readonly DevicePropertyName TestActivationPattern = new DevicePropertyName("testActivationPattern");

        public static readonly DevicePropertyName ThresholdHigh = new DevicePropertyName("thresholdHigh");

        public static readonly DevicePropertyName ThresholdLow = new DevicePropertyName("thresholdLow");

        public static readonly DevicePropertyName Topology = new DevicePropertyName("topology");

        public static readonly DevicePropertyName TriggerSubject = new DevicePropertyName("triggerSubject");

        public static readonly DevicePropertyName Type = new DevicePropertyName("type");

        public static readonly DevicePropertyName UeResistance = new DevicePropertyName("ueResistance");

        public static readonly DevicePropertyName UeeType = new DevicePropertyName("ueeType");

        public static readonly DevicePropertyName UsageType = new DevicePropertyName("usageType");

        public static readonly DevicePropertyName UserName = new DevicePropertyName("userName");

        public static readonly DevicePropertyName VasTriggerNumber = new DevicePropertyName("vasTriggerNumber");

        public static readonly DevicePropertyName Volume = new DevicePropertyName("volume");

        public static readonly DevicePropertyName WallLight = new DevicePropertyName("wallLight");

        /// <summary>
        /// This tag begins with a lower-case "x", so "X400" misses and yields an unknown name.
        /// </summary>
        public static readonly DevicePropertyName X400 = new DevicePropertyName("x400");

        /// <summary>
        /// The known name whose tag is <paramref name="tag"/>; a tag that no name holds gets a name
        /// of its own.
        /// </summary>
        public static DevicePropertyName FromString(string tag)
        {
            // A null tag maps to null rather than to a name wrapping null. The check is needed
            // because Dictionary.TryGetValue throws ArgumentNullException for a null key.
            if (tag == null)
            {
                return null;
            }

            // A known tag returns the shared field, so FromString("siNumber") is SiNumber itself.
            // An unknown tag builds a new instance on every call, so two calls with "foo" give two
            // different objects, each with IsValid false.
            return ByTag.Value.TryGetValue(tag, out var propertyName) ? propertyName : new DevicePropertyName(tag);
        }

        /// <summary>
        /// One of the known property names.
        /// </summary>
        public bool IsValid() => Name != null && ByTag.Value.ContainsKey(Name);

        /// <summary>
        /// The null-conditional keeps a null name from throwing; it converts to a null string
        /// instead.
        /// </summary>
        public static implicit operator string(DevicePropertyName propertyName) => propertyName?.Name;
    }
}
