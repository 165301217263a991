/*
 * Translates between nodes in the configuration tree and PhysicalAddress values made of slot,
 * loop, device and port. It also uses that address to link output nodes with nodes whose
 * ResetOutput property names them. GetPhysicalAddress climbs from a node through its parents and
 * picks one of three layouts: LSN, serial or panel-module. FindConfigurationNode works the other
 * way, descending from the panel by slot, then loop, then address and port. On BCM and ENO
 * modules, aux-power and relay ports are shifted into the device field on the way up and shifted
 * back on the way down, so both methods must keep those offsets in step. The reset-action methods
 * compare the address's ToString() text with raw property strings, so that text format is relied
 * on.
 */
using System.Collections.Generic;

using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;

using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// The configuration node physical address extension.
    /// </summary>
    public static class ConfigurationNodePhysicalAddressExtension
    {
        /// <summary>
        /// Gets the physical address.
        /// </summary>
        /// <param name="configurationNode">
        /// The configuration node.
        /// </param>
        /// <returns>
        /// The <see cref="PhysicalAddress"/>.
        /// </returns>
        public static PhysicalAddress GetPhysicalAddress(this IConfigurationNode configurationNode)
        {
            // An ancestor of type LsnModules selects the LSN layout, and parent holds that module,
            // whose Slot becomes the address slot.
            var parent = configurationNode.FirstParent(node => node.IsType(DeviceType.LsnModules));

            // For nodes that are not LSN sensors, the LSN layout applies only when an LsnSensors
            // ancestor also exists. Otherwise parent is cleared and the node falls through to the
            // serial and panel-module checks below.
            if (parent != null && !LsniRasLogic.IsLsnSensor(configurationNode.m_oDefaultNode))
            {
                // Checking to see if ConfigurationNode is inside LSN NVN1000/NVN1010
                var sensor = configurationNode.FirstParent(node => node.IsType(DeviceType.LsnSensors));
                if (sensor == null)
                {
                    parent = null;
                }
            }

            if (parent != null)
            {
                // -1 is the fallback when the module has no Slot property.
                var slot = parent.GetPropertyValueAsInteger(DevicePropertyName.Slot, -1);
                // parent now moves to the LsnBus ancestor. Without one, only the slot is set, e.g.
                // (3, 0, 0, 0) for slot 3.
                parent = configurationNode.FirstParentOf(DeviceNodeName.LsnBus);

                if (parent == null)
                {
                    return new PhysicalAddress(slot, 0, 0, 0);
                }

                var port = 0;
                // The bus's own Port becomes the loop number, not the device's port.
                var loop = parent.GetPropertyValueAsInteger(DevicePropertyName.Port, -1);
                // A node with its own Port that is not a RAS sensor is treated as a sub-element.
                // Its Port becomes the address port, and ComAdr is read from the owning device,
                // which is the grandparent when the direct parent is a Ti13Bcmb.
                if (configurationNode.HasProperty(DevicePropertyName.Port) && !LsniRasLogic.IsRasSensor(configurationNode))
                {
                    port = configurationNode.GetPropertyValueAsInteger(DevicePropertyName.Port, -1);
                    parent = configurationNode.Parent().IsDevice(DeviceNodeName.Ti13Bcmb) ? configurationNode.Parent().Parent() : configurationNode.Parent();
                }
                else
                {
                    // Otherwise the node itself carries ComAdr and port stays 0.
                    parent = configurationNode;
                }

                var device = parent.GetPropertyValueAsInteger(DevicePropertyName.ComAdr, -1);

                return new PhysicalAddress(slot, loop, device, port);
            }

            // The onboard RS232 gets a fixed address, which FindConfigurationNode recognises
            // before any slot lookup.
            if (configurationNode.IsDevice(DeviceNodeName.OnboardRs232))
            {
                return PhysicalAddress.OnboardRs232;
            }

            if (configurationNode.IsAnyDevice(DeviceNodeName.Rs232Port, DeviceNodeName.Rs232,DeviceNodeName.S20))
            {
                // The slot comes from the parent module and the node's Port fills the loop field,
                // with device and port left at 0.
                var slot = configurationNode.Parent().GetPropertyValueAsInteger(DevicePropertyName.Slot, -1);
                var port = configurationNode.GetPropertyValueAsInteger(DevicePropertyName.Port, -1);
                return new PhysicalAddress(slot, port, 0, 0);
            }

            // Direct children of a panel module are addressed by the module slot, with their Port
            // in the device field and loop and port set to zero.
            if (configurationNode.Parent()?.IsType(DeviceType.PanelModules) ?? false)
            {
                var parentSlot = configurationNode.Parent()
                                                  .GetPropertyValueAsInteger(DevicePropertyName.Slot, -1);
                var devicePort = configurationNode.GetPropertyValueAsInteger(DevicePropertyName.Port, -1);

                // Aux Power Output port translate 
                if (configurationNode.Parent().IsAnyDevice(DeviceNodeName.Bcm0000BModule, DeviceNodeName.Fpe8000BcmModule) && configurationNode.IsDevice(DeviceNodeName.AuxpowerBcmb))
                {
                    // Aux power ports 1 and 2 under a BCM module map to devices 6 and 7. Any other
                    // port value is kept unchanged.
                    switch (devicePort)
                    {
                        case 1:
                            devicePort = 6; break;
                        case 2:
                            devicePort = 7; break;
                    }
                }

                if ((configurationNode.Parent()?.IsDevice(DeviceNodeName.Eno0000BModule) ?? false) && configurationNode.IsDevice(DeviceNodeName.Relay))
                {
                    // Relay ports 1 to 4 under an ENO module map to devices 5 to 8, e.g. relay
                    // port 3 gives device 7.
                    switch (devicePort)
                    {
                        case 1:
                            devicePort = 5; break;
                        case 2:
                            devicePort = 6; break;
                        case 3:
                            devicePort = 7; break;
                        case 4:
                            devicePort = 8; break;
                    }
                }

                return new PhysicalAddress(parentSlot, 0, devicePort, 0);
            }

            // A node matching none of the layouts gets PhysicalAddress.Zero, which IsResetAction
            // treats as having no address.
            return PhysicalAddress.Zero;
        }

        /// <summary>
        /// Determines if the configuration node is a reset action candidate.
        /// </summary>
        /// <param name="configurationNode">
        /// The configuration node.
        /// </param>
        /// <returns>
        /// True if the node is a reset action candidate; otherwise, false.
        /// </returns>
        public static bool IsResetActionCandidate(this IConfigurationNode configurationNode)
        {
            // Only output-type nodes are candidates, and IsResetAction checks this before
            // resolving an address.
            return configurationNode.IsAnyDevice(
                DeviceNodeName.RelayPortLv,
                DeviceNodeName.IoModuleOutput,
                DeviceNodeName.NsbRelay,
                DeviceNodeName.Switchpoint,
                DeviceNodeName.Relay,
                DeviceNodeName.RelayPortHv,
                DeviceNodeName.RelayPortRle,
                DeviceNodeName.RelayPortRlhvi,
                DeviceNodeName.RelayOutput,
                DeviceNodeName.Auxpower,
                DeviceNodeName.AuxpowerBcmb);
        }

        /// <summary>
        /// Determines if the configuration node is a reset action.
        /// </summary>
        /// <param name="configurationNode">
        /// The configuration node.
        /// </param>
        /// <returns>
        /// True if the node is a reset action; otherwise, false.
        /// </returns>
        public static bool IsResetAction(this IConfigurationNode configurationNode)
        {
            if (!configurationNode.IsResetActionCandidate())
            {
                return false;
            }

            var physicalAddress = configurationNode.GetPhysicalAddress();
            // Invalid or zero addresses are rejected before the search, so a node without a real
            // address is never reported as a reset action.
            if (!physicalAddress.IsValid || physicalAddress == PhysicalAddress.Zero)
            {
                return false;
            }

            var physicalAddressString = physicalAddress.ToString();

            // The search covers every descendant of the enclosing Network node. It succeeds when
            // any ResetOutput string equals this node's address text, and it needs a Network
            // ancestor.
            return configurationNode.FirstParentOf(DeviceNodeName.Network)
                                    .FirstDescendant(node =>
                                          node.GetPropertyRaw(DevicePropertyName.ResetOutput) == physicalAddressString) !=
                   null;
        }

        /// <summary>
        /// Enumerates the reset action linked nodes.
        /// </summary>
        /// <param name="configurationNode">
        /// The configuration node.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable{IConfigurationNode}"/>.
        /// </returns>
        public static IEnumerable<IConfigurationNode> EnumerateResetActionLinkedNodes(
            this IConfigurationNode configurationNode)
        {
            // No candidate or address check runs here, so the address text is compared exactly as
            // produced.
            var physicalAddressString = configurationNode.GetPhysicalAddress().ToString();

            // Searches the enclosing Panel rather than the Network and yields every descendant
            // whose ResetOutput matches.
            return configurationNode.FirstParentOf(DeviceNodeName.Panel)
                                    .Descendants(
                                        node => node.GetPropertyRaw(DevicePropertyName.ResetOutput) ==
                                                physicalAddressString);
        }

        /// <summary>
        /// Finds configuration node in the provided branch based on the provided physical address.
        /// </summary>
        /// <param name="branchNode">
        /// The branch node.
        /// </param>
        /// <param name="physicalAddress">
        /// The physical address.
        /// </param>
        /// <returns>
        /// The configuration node.
        /// </returns>
        public static IConfigurationNode FindConfigurationNode(this IConfigurationNode branchNode, PhysicalAddress physicalAddress)
        {
            // branchNode may be the panel itself or any node below it.
            var panel = branchNode.SelfOrFirstParent(DeviceNodeName.Panel);
            // OnboardRs232 is checked first because it is found under the Onboard child rather
            // than by slot.
            if (physicalAddress == PhysicalAddress.OnboardRs232)
            {
                var onboard = panel.FirstChildOf(DeviceNodeName.Onboard);
                if (onboard == null)
                {
                    return null;
                }

                return onboard.FirstChildOf(DeviceNodeName.OnboardRs232);
            }

            // Panel children are matched on Slot; if no child has that slot, panelModule is null
            // and no node is found.
            var panelModule = panel.FirstChild(node => node.GetPropertyValueAsInteger(DevicePropertyName.Slot) == physicalAddress.Slot);
            if (panelModule == null)
            {
                return null;
            }
            
            // Loop 0 with a device number and no port is the panel-module layout from
            // GetPhysicalAddress, where the device field holds the child's Port.
            if (physicalAddress.Loop == 0 && physicalAddress.Device > 0 && physicalAddress.Port == 0)
            {
                if (panelModule.IsAnyDevice(DeviceNodeName.Bcm0000BModule, DeviceNodeName.Fpe8000BcmModule))
                {
                    // Devices 6 and 7 undo the aux-power shift, e.g. device 7 gives port 2.
                    if (physicalAddress.Device == 6 || physicalAddress.Device == 7)
                    {
                        int translatedPort = physicalAddress.Device - 5;
                        return panelModule.FirstChild(node => node.IsAnyDevice(DeviceNodeName.AuxpowerBcmb) && node.GetPropertyValueAsInteger(DevicePropertyName.Port) == translatedPort);
                    }
                }

                if (panelModule.IsAnyDevice(DeviceNodeName.Eno0000BModule, DeviceNodeName.Fpe8000BcmModule))
                {
                    // Devices 5 to 8 undo the relay shift, e.g. device 8 gives relay port 4. An
                    // Fpe8000BcmModule also reaches this check if the aux-power check above did
                    // not return.
                    if (physicalAddress.Device >= 5 && physicalAddress.Device <= 8)
                    {
                        int translatedPort = physicalAddress.Device - 4;
                        return panelModule.FirstChild(node => node.IsAnyDevice(DeviceNodeName.Relay) && node.GetPropertyValueAsInteger(DevicePropertyName.Port) == translatedPort);
                    }
                }

                // When no shift applies, the device number is matched directly against a child's
                // Port.
                return panelModule.FirstChild(node => node.GetPropertyValueAsInteger(DevicePropertyName.Port) == physicalAddress.Device);
            }
            else
            {
                // Checking if the module we are looking for is LSNi so we search by name 
                var loopModule = panelModule.IsType(DeviceType.LsnModules) ? 
                    panelModule.FirstChild(node => node.GetPropertyValueAsInteger(DevicePropertyName.Port) == physicalAddress.Loop && node.IsDevice(DeviceNodeName.LsnBus)) : 
                    panelModule.FirstChild(node => node.GetPropertyValueAsInteger(DevicePropertyName.Port) == physicalAddress.Loop);

                // Device and port both 0 is the serial-port layout, so the loop child is returned
                // only when it is an RS232 or S20 node.
                if (physicalAddress.Device == 0 && physicalAddress.Port == 0)
                {
                    return loopModule.IsAnyDevice(DeviceNodeName.Rs232Port, DeviceNodeName.Rs232, DeviceNodeName.S20) ? loopModule : null;
                }

                // The device is found by ComAdr under the loop child. loopModule is null when no
                // child has the loop's Port, and then device is null too.
                var device = loopModule?.FirstChild(node => node.GetPropertyValueAsInteger(DevicePropertyName.ComAdr) == physicalAddress.Device);

                // Port 0 means the address ends at the device.
                if (physicalAddress.Port == 0)
                {
                    return device;
                }

                if (device == null)
                {
                    return null;
                }

                // Otherwise the port selects a sub-element of the device by its Port.
                return device.FirstChild(node => node.GetPropertyValueAsInteger(DevicePropertyName.Port) == physicalAddress.Port);
            }
        }
    }
}
