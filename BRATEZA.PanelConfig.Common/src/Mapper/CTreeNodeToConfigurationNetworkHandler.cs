/*
 * Turns a configuration tree into a ConfigurationNetwork export object. The tree's root has child
 * sections for header, customer, support, nodes and switches. Map is the only public entry point:
 * it checks the requested types, then each Get method reads one part of the tree, going down from
 * nodes to panels, onboard hardware, modules, LSN buses and the devices on them, which may nest.
 * Most list builders are lazy iterators, but Map and each parent builder call ToArray, so the
 * whole result exists before Map returns. Injected factories supply property mappers chosen by
 * CTN, and the environment, panel query and translation services add default-device names and
 * licence text.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.BT.RPS.Service.Mapper;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Localization;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data.Query;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.Helper;
using BRATEZA.PanelConfig.Common.Mapper.LsnDeviceProperties;
using BRATEZA.PanelConfig.Common.Mapper.ModuleProperties;
using BRATEZA.PanelConfig.Common.Mapper.ModuleSystemOverview;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.Mapper
{
    /// <summary>
    /// Handles exactly one conversion, from an IConfigurationNode to a ConfigurationNetwork, and
    /// holds no state between calls other than its injected services.
    /// </summary>
    public class CTreeNodeToConfigurationNetworkHandler : IMapHandler
    {
        /// <summary>
        /// Chooses, by module CTN, the object that supplies a module's image file name and overview
        /// properties; a null result makes GetPanelModules skip that module.
        /// </summary>
        private readonly ISystemOverviewPropertiesFactory _systemOverviewPropertiesFactory;
        /// <summary>
        /// Gives access to the current environment's table of default nodes, which GetCtnValue uses
        /// to look up an LSN device's official name.
        /// </summary>
        private readonly IEnvironmentProvider _environmentProvider;
        /// <summary>
        /// Chooses, by module CTN, the mapper for the properties of a plain module's child devices.
        /// </summary>
        private readonly IModulePropertiesFactory _modulePropertiesFactory;
        /// <summary>
        /// Chooses, by LSN device CTN, the mapper for the properties of that device's child
        /// elements.
        /// </summary>
        private readonly IDevicePropertiesFactory _devicePropertiesFactory;
        /// <summary>
        /// Finds the nodes connected to an onboard RS232 port, so the port can be labelled with its
        /// peer.
        /// </summary>
        private readonly IConnectedNodesDependencyProvider _connectedNodesDependencyProvider;
        /// <summary>
        /// Looks up the licence of a panel's branch for GetPanelLicense.
        /// </summary>
        private readonly IPanelQuery _panelQuery;
        /// <summary>
        /// Turns a licence into its display name in the current language.
        /// </summary>
        private readonly ITranslation _translation;

        /// <summary>
        /// Only stores the services. Nothing is checked or called here, so a missing service shows
        /// up only when the method that uses it runs.
        /// </summary>
        public CTreeNodeToConfigurationNetworkHandler(
         ISystemOverviewPropertiesFactory systemOverviewPropertiesFactory,
         IEnvironmentProvider environmentProvider,
         IModulePropertiesFactory modulePropertiesFactory,
         IDevicePropertiesFactory devicePropertiesFactory,
         IConnectedNodesDependencyProvider connectedNodesDependencyProvider,
         IPanelQuery panelQuery,
         ITranslation translation)
        {
            _systemOverviewPropertiesFactory = systemOverviewPropertiesFactory;
            _environmentProvider = environmentProvider;
            _modulePropertiesFactory = modulePropertiesFactory;
            _devicePropertiesFactory = devicePropertiesFactory;
            _connectedNodesDependencyProvider = connectedNodesDependencyProvider;
            _panelQuery = panelQuery;
            _translation = translation;
        }

        public TDestination Map<TSource, TDestination>(TSource data)
        {
            // Both conditions must hold. The source must be an IConfigurationNode, and the target
            // type must be exactly ConfigurationNetwork, not a subtype. Any other pair throws
            // NotSupportedException.
            if (!(data is IConfigurationNode dataObject) || typeof(TDestination) != typeof(ConfigurationNetwork))
            {
                throw new NotSupportedException();
            }

            // A root without children has none of the sections the builders below read, so it is
            // rejected rather than mapped to an empty network.
            if (!dataObject.HasChildren())
            {
                throw new ArgumentException("IConfigurationNode object don't have children.");
            }

            // The children are read once and the same array is passed to every section builder.
            var dataObjectChildren = dataObject.Children();

            // The detour through object is needed because the compiler cannot convert
            // ConfigurationNetwork straight to the open TDestination.
            return (TDestination)(object)new ConfigurationNetwork
            {
                // Unlike the other sections, the label is searched anywhere below the root. It
                // stays null when no NetworkInfo node exists.
                Label = dataObject.FirstDescendantOfOrDefault(DeviceNodeName.NetworkInfo)?.GetPropertyValueAsString(DevicePropertyName.Label),
                Header = GetHeader(dataObjectChildren),
                CustomerInformation = GetCustomerInformation(dataObjectChildren),
                SupportInformation = GetSupportInformation(dataObjectChildren),
                Nodes = GetNodes(dataObjectChildren).ToArray(),
                Switches = GetSwitches(dataObjectChildren).ToArray(),
            };
        }

        /// <summary>
        /// Returns an empty Header, never null, when the root has no Header child.
        /// </summary>
        private static Header GetHeader(IConfigurationNode[] dataObjectChildren)
        {
            var filenameProperty = dataObjectChildren.FirstOrDefault(a => a.GetNodeName() == DeviceNodeName.Header);
            var configurationHeader = new Header();
            if (filenameProperty == null)
            {
                return configurationHeader;
            }

            // Removes every ".xml" in the stored file name to form the system name. For example,
            // "Plant.xml" gives "Plant".
            configurationHeader.SystemName = filenameProperty.GetPropertyValue(DevicePropertyName.Filename).Replace(".xml", "");
            return configurationHeader;
        }

        /// <summary>
        /// Returns an empty CustomerInformation when the root has no CustomerInfo child.
        /// </summary>
        private static CustomerInformation GetCustomerInformation(IConfigurationNode[] dataObjectChildren)
        {
            var customerInfoProperty = dataObjectChildren.FirstOrDefault(a => a.GetNodeName() == DeviceNodeName.CustomerInfo);
            var customerInformation = new CustomerInformation();
            if (customerInfoProperty == null)
            {
                return customerInformation;
            }

            // Keeps the text between the removed "PD-O=" marker and the first ';'. For example,
            // "PD-O=North;OU=A" gives "North". With no ';', the whole remaining string is kept.
            customerInformation.CustomerNameLabel = customerInfoProperty.GetPropertyValue(DevicePropertyName.X400).Replace("PD-O=", "")
                .Split(';')[0];
            return customerInformation;
        }

        /// <summary>
        /// Returns an empty SupportInformation when there is no SupportInfo child; otherwise it
        /// copies only the contact name.
        /// </summary>
        private static SupportInformation GetSupportInformation(IConfigurationNode[] dataObjectChildren)
        {
            var supportInfoProperty = dataObjectChildren.FirstOrDefault(a => a.GetNodeName() == DeviceNodeName.SupportInfo);
            var supportInformation = new SupportInformation();
            if (supportInfoProperty == null)
            {
                return supportInformation;
            }

            supportInformation.ContactName = supportInfoProperty.GetPropertyValue(DevicePropertyName.ContactName);
            return supportInformation;
        }

        /// <summary>
        /// Maps each child of the first Nodes device under the root to a Node, and yields nothing
        /// if there is no such device.
        /// </summary>
        private IEnumerable<Node> GetNodes(IConfigurationNode[] dataObjectChildren)
        {
            var nodesObject = dataObjectChildren.FirstOrDefault(a => a.IsDevice(DeviceNodeName.Nodes));
            if (nodesObject == null)
            {
                yield break;
            }

            var nodesChildren = nodesObject.Children();

            foreach (var node in nodesChildren)
            {
                // Both forms are kept. The raw value picks the node image, and the display label
                // goes into NodeType.
                var nodeType = node.GetPropertyRaw(DevicePropertyName.NodeType);
                var nodeTypeLabel = node.GetPropertyValueAsString(DevicePropertyName.NodeType);
                // When the label is a key in _servers, it is replaced by that key's message text.
                // Every other label passes through unchanged.
                if (_servers.ContainsKey(nodeTypeLabel))
                {
                    nodeTypeLabel = _servers[nodeTypeLabel];
                }

                // NetInterfaces and Panel come from the node's own children; Panel is null when
                // the node has no Panel child.
                yield return new Node
                {
                    NetGroup = node.GetPropertyValueAsInteger(DevicePropertyName.NetGroup),
                    NetNode = node.GetPropertyValueAsInteger(DevicePropertyName.NetNode),
                    NodeType = nodeTypeLabel,
                    PnaRsn = node.GetPropertyValueAsString(DevicePropertyName.Rsn),
                    Label = node.GetPropertyValueAsString(DevicePropertyName.Label),
                    Scope = node.GetPropertyValueAsString(DevicePropertyName.Scope),
                    NodeImagePath = GetNodeImagePath(nodeType),
                    RawNodeType = nodeType,
                    NetInterfaces = GetNetInterfaces(node.FirstChildOf(DeviceNodeName.NetInterfaces)).ToArray(),
                    Panel = GetNodePanel(node),
                    IpAddress = node.GetPropertyValueAsString(DevicePropertyName.IpAddress)
                };
            }
        }

        /// <summary>
        /// Maps each child of the first Switches device under the root to a Switch, with that
        /// child's ports. It yields nothing when there is no Switches device.
        /// </summary>
        private IEnumerable<Switch> GetSwitches(IConfigurationNode[] dataObjectChildren)
        {
            var switchesObject = dataObjectChildren.FirstOrDefault(a => a.IsDevice(DeviceNodeName.Switches));
            if (switchesObject == null)
            {
                yield break;
            }

            var switchChildren = switchesObject.Children();

            foreach (var switchObject in switchChildren)
            {
                yield return new Switch
                {
                    Description = switchObject.GetPropertyValueAsString(DevicePropertyName.Description),
                    Number = switchObject.GetPropertyValueAsInteger(DevicePropertyName.Number),
                    Ports = GetSwitchPorts(switchObject.Children()).ToArray()
                };
            }
        }

        /// <summary>
        /// Only children that are Port devices become ports. Other children of the switch are
        /// ignored, and a null array yields nothing.
        /// </summary>
        private IEnumerable<Port> GetSwitchPorts(IConfigurationNode[] portsObject)
        {
            if (portsObject == null)
            {
                yield break;
            }

            foreach (var portProperty in portsObject.Where(a => a.IsDevice(DeviceNodeName.Port)))
            {
                yield return new Port
                {
                    PortNumber = portProperty.GetPropertyValueAsInteger(DevicePropertyName.PortNumber),
                    ConnectedToNetLineNumber = portProperty.GetPropertyValueAsInteger(DevicePropertyName.ConnectedToNetlineNbr),
                    LineType = portProperty.GetPropertyValueAsString(DevicePropertyName.LineType),
                    LineTypeRawValue = portProperty.GetPropertyRaw(DevicePropertyName.LineType)
                };
            }
        }

        /// <summary>
        /// Returns null for nodes with no Panel child, such as nodes without a panel of their own.
        /// </summary>
        private Panel GetNodePanel(IConfigurationNode nodeObject)
        {
            var panelProperty = nodeObject.Children().FirstOrDefault(a => a.IsDevice(DeviceNodeName.Panel));
            if (panelProperty == null)
            {
                return null;
            }

            // Label and SiNumber come from the enclosing node, while the other values come from
            // the Panel child itself.
            return new Panel
            {
                Label = nodeObject.GetPropertyValue(DevicePropertyName.Label),
                SiNumber = nodeObject.GetPropertyValue(DevicePropertyName.SiNumber).ToInt32(),
                Country = panelProperty.GetPropertyValueAsString(DevicePropertyName.Country),
                Redundancy = panelProperty.GetPropertyRaw(DevicePropertyName.Redundancy) == "ST_YES",
                StartupLanguage = panelProperty.GetPropertyValueAsString(DevicePropertyName.StartupLanguage),
                License = GetPanelLicense(panelProperty),
                Onboard = GetOnBoardProperties(panelProperty.FirstChildOf(DeviceNodeName.Onboard)),
                Modules = GetPanelModules(panelProperty).ToArray()
            };
        }

        /// <summary>
        /// Returns null when the panel has no Onboard child. Otherwise each onboard group is read
        /// from the matching children.
        /// </summary>
        private Onboard GetOnBoardProperties(IConfigurationNode onBoardNode)
        {
            if (onBoardNode == null)
            {
                return null;
            }

            return new Onboard()
            {
                Leds = GetPanelLeds(onBoardNode.ChildrenOf(DeviceNodeName.Led)).ToArray(),
                Ground = GetGround(onBoardNode.FirstChildOf(DeviceNodeName.Ground)),
                FunctionKeys = GetFunctionKeys(onBoardNode.ChildrenOf(DeviceNodeName.FunctionKey)).ToArray(),
                KeyPositions = GetKeyPositions(onBoardNode.ChildrenOf(DeviceNodeName.InputOnboard)),
                RS232 = GetRS232(onBoardNode.FirstChildOf(DeviceNodeName.OnboardRs232)),
                Inputs = GetInputs(onBoardNode.ChildrenOf(DeviceNodeName.ObInput)),
                MainPowers = GetMainPowers(onBoardNode.ChildrenOf(DeviceNodeName.MainPower))
            };
        }

        /// <summary>
        /// Maps LED children to Led objects with an empty image path and yields nothing for a null
        /// array.
        /// </summary>
        private IEnumerable<Led> GetPanelLeds(IConfigurationNode[] ledNodes)
        {
            if (ledNodes == null)
            {
                yield break;
            }
            int[] invisibleLeds = new int[] { 60024, 60025 };
            foreach (var ledNode in ledNodes)
            {
                var sinumber = ledNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber);

                // LEDs whose SiNumber is listed in invisibleLeds are left out of the result.
                if (invisibleLeds.Contains(sinumber))
                    continue;

                yield return new Led
                {
                    Label = ledNode.GetPropertyValueAsString(DevicePropertyName.Label),
                    SiNumber = sinumber,
                    SubNumber = ledNode.GetPropertyValueAsInteger(DevicePropertyName.SubNumber),
                    SiType = ledNode.GetPropertyValueAsString(DevicePropertyName.SiType),
                    ImagePath = string.Empty
                };
            }
        }

        private Ground GetGround(IConfigurationNode ground)
        {
            if (ground == null)
            {
                return null;
            }

            return new Ground
            {
                SiNumber = ground.GetPropertyValueAsInteger(DevicePropertyName.SiNumber),
                SiType = ground.GetPropertyValueAsString(DevicePropertyName.SiType),
                Label = ground.GetPropertyValueAsString(DevicePropertyName.Label)
            };
        }

        /// <summary>
        /// Each function key is paired with its first FunctionKeyLed child, and both are mapped
        /// side by side into one FunctionKey.
        /// </summary>
        private IEnumerable<FunctionKey> GetFunctionKeys(IConfigurationNode[] functionKeys)
        {
            foreach (var key in functionKeys)
            {
                var led = key.FirstChildOf(DeviceNodeName.FunctionKeyLed);

                yield return new FunctionKey
                {
                    Key = new Key
                    {
                        Port = key.GetPropertyValueAsInteger(DevicePropertyName.Port),
                        SiNumber = key.GetPropertyValueAsInteger(DevicePropertyName.SiNumber),
                        SiType = key.GetPropertyValueAsString(DevicePropertyName.SiType),
                        Label = key.GetPropertyValueAsString(DevicePropertyName.Label)
                    },
                    Led = new Led
                    {
                        ImagePath = string.Empty,
                        SiNumber = led.GetPropertyValueAsInteger(DevicePropertyName.SiNumber),
                        SubNumber = led.GetPropertyValueAsInteger(DevicePropertyName.SubNumber),
                        SiType = led.GetPropertyValueAsString(DevicePropertyName.SiType),
                        Label = led.GetPropertyValueAsString(DevicePropertyName.Label)
                    }
                };
            }
        }

        /// <summary>
        /// Reads the children of the node's NetInterfaces child and yields nothing when that child
        /// list is null.
        /// </summary>
        private IEnumerable<NetInterface> GetNetInterfaces(IConfigurationNode netInterfaces)
        {
            var interfaces = netInterfaces.Children();
            if (interfaces == null)
            {
                yield break;
            }

            foreach (var inter in interfaces)
            {
                yield return new NetInterface
                {
                    Type = NetInterface.GetTypeByString(inter.GetPropertyValueAsString(DevicePropertyName.Type)),
                    ConnectedToNetLineNumber = inter.GetPropertyValueAsInteger(DevicePropertyName.ConnectedToNetlineNbr),
                    InterfaceNumber = inter.GetPropertyValueAsInteger(DevicePropertyName.InterfaceNbr),
                    IsUsed = Equals(inter.GetPropertyValueAsString(DevicePropertyName.IsUsed), "ST_YES")
                };
            }
        }

        /// <summary>
        /// Builds one entry per module child of the panel, in child order, leaving out anything
        /// that cannot be fully described.
        /// </summary>
        private IEnumerable<Module> GetPanelModules(IConfigurationNode panelObject)
        {
            var panelChildren = panelObject.Children();
            if (panelChildren == null)
            {
                yield break;
            }

            foreach (var moduleObject in panelChildren)
            {
                // Children that are not panel modules, such as onboard groups, are skipped.
                if (!moduleObject.IsType(DeviceType.PanelModules))
                {
                    continue;
                }

                var deviceMeta = moduleObject.GetDeviceMeta();

                // A module is skipped when it has no device meta, or when the factory has no
                // overview mapper for its CTN. In either case it leaves no gap and no error.
                if (deviceMeta == null)
                {
                    continue;
                }

                var systemOverviewProperties = _systemOverviewPropertiesFactory.CreateInstance(deviceMeta.Ctn);
                if (systemOverviewProperties == null)
                {
                    continue;
                }

                // The two LSN module kinds become LsnModule, which also carries topology, mode, a
                // topology image and the LSN buses below the module. Every other module becomes a
                // plain Module whose children are mapped by CTN.
                if (moduleObject.m_sSaveName == DeviceNodeName.Lsn1500AModule || moduleObject.m_sSaveName == DeviceNodeName.Lsn0300AModule)
                {
                    yield return new LsnModule
                    {
                        Label = moduleObject.GetPropertyValueAsString(DevicePropertyName.Label),
                        SlotNumber = moduleObject.GetPropertyValueAsInteger(DevicePropertyName.Slot),
                        CTN = deviceMeta.Ctn,
                        ModuleType = deviceMeta.Description.FormatInvariant(),
                        ModuleImageFileName = systemOverviewProperties.ModuleImageFileName,
                        SystemOverviewProperties = systemOverviewProperties.GetSystemOverviewProperties(moduleObject).ToArray(),
                        Topology = moduleObject.GetPropertyRaw(DevicePropertyName.Topology),
                        Mode = moduleObject.GetPropertyRaw(DevicePropertyName.Mode),
                        TopologyLabel = moduleObject.GetPropertyValueAsString(DevicePropertyName.Topology),
                        ModeLabel = moduleObject.GetPropertyValueAsString(DevicePropertyName.Mode),
                        ModeTopologyImagePath = GetModeTopologyImagePath(moduleObject.GetPropertyRaw(DevicePropertyName.Topology),
                                                moduleObject.GetPropertyRaw(DevicePropertyName.Mode), moduleObject),
                        RedundantModule = moduleObject.GetPropertyValueAsInteger(DevicePropertyName.RedundantModule),
                        Children = GetModuleLsnBus(moduleObject).ToArray()
                    };
                }
                else
                {
                    yield return new Module
                    {
                        Label = moduleObject.GetPropertyValueAsString(DevicePropertyName.Label),
                        SlotNumber = moduleObject.GetPropertyValueAsInteger(DevicePropertyName.Slot),
                        CTN = deviceMeta.Ctn,
                        ModuleType = deviceMeta.Description.FormatInvariant(),
                        ModuleImageFileName = systemOverviewProperties.ModuleImageFileName,
                        SystemOverviewProperties = systemOverviewProperties.GetSystemOverviewProperties(moduleObject).ToArray(),
                        Children = GetModuleChild(moduleObject, deviceMeta.Ctn).ToArray()
                    };
                }
            }
        }

        /// <summary>
        /// Maps every direct child of a plain module. The property mapper is created once per
        /// module and reused for all of its children.
        /// </summary>
        private IEnumerable<ElementChild> GetModuleChild(IConfigurationNode moduleObject, string ctn)
        {
            if (!moduleObject.HasChildren())
            {
                yield break;
            }

            var modulePropertiesInstance = _modulePropertiesFactory.CreateInstance(ctn);

            foreach (var childDevice in moduleObject.Children())
            {
                yield return new ElementChild
                {
                    RawType = childDevice.GetPropertyRaw(DevicePropertyName.SiType),
                    Label = childDevice.GetPropertyRaw(DevicePropertyName.Label),
                    Port = childDevice.GetPropertyValueAsInteger(DevicePropertyName.Port),
                    Properties = modulePropertiesInstance?.GetProperties(childDevice).ToArray() ?? Array.Empty<ElementProperty>()
                };
            }
        }

        /// <summary>
        /// Only LsnBus children of an LSN module are mapped. Each bus carries the device tree found
        /// below it, or an empty array if the bus has no children.
        /// </summary>
        private IEnumerable<ElementChild> GetModuleLsnBus(IConfigurationNode moduleObject)
        {
            if (!moduleObject.HasChildren())
            {
                yield break;
            }

            var lsnBusChildren = moduleObject.Children().Where(a => a.IsDevice(DeviceNodeName.LsnBus));
            foreach (var lsnBusChild in lsnBusChildren)
            {
                yield return new ElementChild
                {
                    Label = lsnBusChild.GetPropertyValueAsString(DevicePropertyName.Label),
                    Port = lsnBusChild.GetPropertyValueAsInteger(DevicePropertyName.Port),
                    Children = lsnBusChild.HasChildren() ? GetLsnBusChildren(lsnBusChild.Children()).ToArray() : Array.Empty<Device>()
                };
            }
        }

        /// <summary>
        /// Maps only the listed zone and output children of a converter-type LSN device.
        /// </summary>
        private static IEnumerable<ElementChild> GetChildElements(IConfigurationNode moduleObject, IDeviceProperties deviceProperties)
        {
            if (!moduleObject.HasChildren())
            {
                yield break;
            }

            var moduleChildren = moduleObject.Children().Where(a => a.IsAnyDevice(DeviceNodeName.GltzoneLsniConv4, DeviceNodeName.LsnNacZone, DeviceNodeName.LsnNacZoneMonitored,
                                                               DeviceNodeName.Flm430Output, DeviceNodeName.RelayOutput));
            foreach (var moduleChild in moduleChildren)
            {
                yield return new ElementChild
                {
                    Label = moduleChild.GetPropertyValueAsString(DevicePropertyName.Label),
                    Port = moduleChild.GetPropertyValueAsInteger(DevicePropertyName.Port),
                    RawType = moduleChild.GetPropertyRaw(DevicePropertyName.SiType),
                    Properties = deviceProperties?.GetProperties(moduleChild).ToArray()
                };
            }
        }

        /// <summary>
        /// Recursive step. Each device's Children array is built by calling this method again on
        /// that device's own children, so nesting of any depth is mapped.
        /// </summary>
        private IEnumerable<Device> GetLsnBusChildren(IConfigurationNode[] lsnBusChildren)
        {
            if (lsnBusChildren == null)
            {
                yield break;
            }

            foreach (var lsnBusChild in lsnBusChildren)
            {
                // A device with no meta or a blank CTN gets no property mapper, so its child
                // elements carry null Properties.
                var ctn = lsnBusChild.GetDeviceMeta()?.Ctn;
                IDeviceProperties childDeviceProperties = null;
                if (!string.IsNullOrWhiteSpace(ctn))
                {
                    childDeviceProperties = _devicePropertiesFactory.CreateInstance(ctn);
                }

                yield return new Device
                {
                    Label = lsnBusChild.GetPropertyValueAsString(DevicePropertyName.Label),
                    ComAddress = lsnBusChild.GetPropertyValueAsInteger(DevicePropertyName.ComAdr),
                    Group = lsnBusChild.GetPropertyValueAsInteger(DevicePropertyName.SiNumber),
                    SubAddress = lsnBusChild.GetPropertyValueAsInteger(DevicePropertyName.SubNumber),
                    KnownCTNs = GetCtnValue(lsnBusChild),
                    SiType = lsnBusChild.GetPropertyValueAsString(DevicePropertyName.SiType),
                    RemoteIndicator = IsRemoteIndicator(lsnBusChild.GetPropertyRaw(DevicePropertyName.LEDpresent)),
                    Children = GetLsnBusChildren(lsnBusChild.Children()).ToArray(),
                    ChildElements = lsnBusChild.IsAnyDevice(DeviceNodeName.LsniConv4, DeviceNodeName.LsnNac,
                                                            DeviceNodeName.Flm430I2M1, DeviceNodeName.Flm430I4R2) ? GetChildElements(lsnBusChild, childDeviceProperties).ToArray() : Array.Empty<ElementChild>()
                };
            }
        }

        /// <summary>
        /// Returns two names for a device that has an LsnTypeID and whose default node in the
        /// current environment lists LSN devices. Otherwise it returns an empty array.
        /// </summary>
        private string[] GetCtnValue(IConfigurationNode lsnBusChildDevice)
        {
            if (!lsnBusChildDevice.HasProperty(DevicePropertyName.LsnTypeID))
            {
                return Array.Empty<string>();
            }
            // The result of TryGetValue is not checked. A failed lookup leaves defaultNode null,
            // which the next test catches.
            _environmentProvider.GetCurrentEnvironment().m_oDefaultNodesTable.TryGetValue(lsnBusChildDevice.GetNodeName(), out IDefaultConfigurationNode defaultNode);

            if (defaultNode == null || !defaultNode.HasLsnDevices())
            {
                return Array.Empty<string>();
            }

            // The first entry is the device's own CTN or name, and the second is the official name
            // stored under the "MP_SI_ANY" key of the default node's LSN devices.
            return new[]{lsnBusChildDevice.GetCtnOrDeviceName(),
                defaultNode.LSNDevices["MP_SI_ANY"].OfficialName
            };
        }

        /// <summary>
        /// Builds an image file name by joining parts with '-': a module prefix, then "TTap", the
        /// topology, and the bus layout, each when it applies.
        /// </summary>
        private string GetModeTopologyImagePath(string topology, string mode, IConfigurationNode moduleObject)
        {
            List<string> attributes = new List<string>(5);
            // Any module that is not Lsn1500AModule gets the second prefix.
            attributes.Add(moduleObject.IsDevice(DeviceNodeName.Lsn1500AModule) ? "LSN-1500-A" : "LSN-300-A");

            var lsnBuses = moduleObject.ChildrenOf(DeviceNodeName.LsnBus);

            // Without LSN buses, only the prefix is used, so mode and topology play no part.
            if (!lsnBuses.Any())
            {
                return attributes.First() + ".png";
            }

            if (mode.Equals("LSN_TTAP"))
            {
                attributes.Add("TTap");
            }

            // A loop adds only "Loop". A stub adds "Stub" and a bus part: "Bus-1-2" for two buses,
            // and for one bus "Bus-2" or "Bus-1", depending on whether its port is 2. Other
            // topologies, and other bus counts, add no part.
            if (topology.Equals("TOPOT_LOOP"))
            {
                attributes.Add("Loop");
            }
            else if (topology.Equals("TOPOT_STUB"))
            {
                attributes.Add("Stub");

                if (lsnBuses.Length == 2)
                {
                    attributes.Add("Bus-1-2");
                }
                else if (lsnBuses.Length == 1)
                {
                    if (lsnBuses[0].GetPropertyValueAsInteger(DevicePropertyName.Port) == 2)
                    {
                        attributes.Add("Bus-2");
                    }
                    else
                    {
                        attributes.Add("Bus-1");
                    }
                }
            }

            // For example, a TTap stub with one bus on port 2 gives the prefix followed by
            // "-TTap-Stub-Bus-2.png".
            return string.Join("-", attributes) + ".png";
        }

        /// <summary>
        /// Maps a raw node type to a node image file name and returns an empty string for types it
        /// does not list.
        /// </summary>
        private string GetNodeImagePath(string type)
        {
            PanelNodeType nodeType = new PanelNodeType(type);

            // The single-type checks run before the two keypad sets are searched.
            if (nodeType.Equals(PanelNodeType.Fpa5000) || nodeType.Equals(PanelNodeType.Fpa5000C))
            {
                return "Panel-FPA5000.png";
            }
            if (nodeType.Equals(PanelNodeType.Fpa1200) || nodeType.Equals(PanelNodeType.Fpa1200C))
            {
                return "Panel-FPA1200.png";
            }
            if (nodeType.Equals(PanelNodeType.Fpa8000))
            {
                return "Panel-Avenar-8000.png";
            }
            if (nodeType.Equals(PanelNodeType.Fpa2000))
            {
                return "Panel-Avenar-2000.png";
            }

            if (PanelNodeType.AvenarRemoteKeypads.Contains(nodeType))
            {
                return "Panel-AvenarKeypad.png";
            }
            if (PanelNodeType.RemoteKeypads.Contains(nodeType))
            {
                return "Panel-FMR5000.png";
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns null when the panel has no onboard RS232 node.
        /// </summary>
        private RS232 GetRS232(IConfigurationNode rs232Node)
        {
            if (rs232Node == null)
            {
                return null;
            }

            var dependency = _connectedNodesDependencyProvider.GetConnectedNodesDependency(rs232Node);
            // Only the first connected node is used. With no dependency, or no connected node, the
            // label becomes an empty string.
            var connectedNode = dependency?.GetConnectedNodes(rs232Node).FirstOrDefault();

            return new RS232
            {
                Port = rs232Node.GetPropertyValueAsInteger(DevicePropertyName.Port),
                Label = connectedNode?.GetPropertyValueAsString(DevicePropertyName.Label) ?? string.Empty,
                ConnectedWith = rs232Node.GetPropertyValueAsString(DevicePropertyName.ConnectedWith)
            };
        }

        /// <summary>
        /// These three builders return arrays directly rather than lazy sequences, and each gives
        /// an empty array for a null input.
        /// </summary>
        private KeyPosition[] GetKeyPositions(IConfigurationNode[] keyPositions)
        {
            if (keyPositions == null)
            {
                return Array.Empty<KeyPosition>();
            }

            return keyPositions.Select(a => new KeyPosition
            {
                Port = a.GetPropertyValueAsInteger(DevicePropertyName.Port),
                SiNumber = a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber),
                SiType = a.GetPropertyValueAsString(DevicePropertyName.SiType),
                Label = a.GetPropertyValueAsString(DevicePropertyName.Label)
            }).ToArray();
        }

        private Input[] GetInputs(IConfigurationNode[] obInputs)
        {
            if (obInputs == null)
            {
                return Array.Empty<Input>();
            }

            return obInputs.Select(a => new Input
            {
                Port = a.GetPropertyValueAsInteger(DevicePropertyName.Port),
                SiType = a.GetPropertyValueAsString(DevicePropertyName.SiType),
                SiNumber = a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber),
                SubNumber = a.GetPropertyValueAsInteger(DevicePropertyName.SubNumber),
                Label = a.GetPropertyValueAsString(DevicePropertyName.Label)
            }).ToArray();
        }

        private MainPower[] GetMainPowers(IConfigurationNode[] mainPowers)
        {
            if (mainPowers == null)
            {
                return Array.Empty<MainPower>();
            }

            return mainPowers.Select(a => new MainPower
            {
                SiType = a.GetPropertyValueAsString(DevicePropertyName.SiType),
                SiNumber = a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber),
                Label = a.GetPropertyValueAsString(DevicePropertyName.Label)
            }).ToArray();
        }

        /// <summary>
        /// Only the raw values "LP_BLINK", "LP_STEADY" and "ST_YES" mark a device as a remote
        /// indicator.
        /// </summary>
        private bool IsRemoteIndicator(string propertyValue)
        {
            return propertyValue.Equals("LP_BLINK") || propertyValue.Equals("LP_STEADY") || propertyValue.Equals("ST_YES");
        }

        private string GetPanelLicense(IConfigurationNode panelNode)
        {
            // The panel's parent is its node, and the node's raw NodeType decides whether a
            // licence applies.
            PanelNodeType panelNodeType = new PanelNodeType(panelNode.Parent().GetPropertyRaw(DevicePropertyName.NodeType));
            if (PanelNodeType.AvenarPanels.Contains(panelNodeType)
                || PanelNodeType.Fpa5000.Equals(panelNodeType)
                || PanelNodeType.Fpa5000C.Equals(panelNodeType))
            {
                // Only the panel types named in the test look up a branch licence. A missing
                // licence, like every other panel type, gives an empty string.
                return _panelQuery.GetBranchLicenceOrDefault(panelNode)?.GetDisplayName(_translation) ?? string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Maps server node type names to their message texts, which GetNodes uses as display
        /// labels for those nodes.
        /// </summary>
        private static readonly Dictionary<string, string> _servers = new Dictionary<string, string> {
            { PanelNodeType.ServerOpc.Name, Message.OpcServer },
            { PanelNodeType.ServerMcp.Name, Message.Ugm2040Server },
            { PanelNodeType.ServerFsi.Name, Message.FsiServer },
            { PanelNodeType.ServerBacnet.Name, Message.BacnetServer }
        };
    }
}
