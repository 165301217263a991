/*
 * Sorts configuration nodes into NAC group types and uses that result to find shared SiNumbers and
 * volume choices. Both node overloads read the SiType property and pass it, with the device name,
 * to the string overload, which does the actual mapping. GetAllNumbersOfNacGroup applies that
 * mapping to every device under a module's LSN buses. GetVolumes finds a node's group type,
 * following its NAC group module to a connected device when needed. It then picks a translation
 * entry whose enumeration it returns. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Contracts;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain;

public static class NacGroupLogic
{
    /// <summary>
    /// Reads the raw SiType property from a live node. A null node gives NotDefined instead of
    /// throwing.
    /// </summary>
    public static NacGroupType GetNacGroupType(IConfigurationNode node)
    {
        if (node == null)
        {
            return NacGroupType.NotDefined;
        }

        return GetNacGroupType(node.GetPropertyRaw(DevicePropertyName.SiType), node.GetDeviceName());
    }

    public static NacGroupType GetNacGroupType(IDefaultConfigurationNode node)
    {
        if (node == null)
        {
            return NacGroupType.NotDefined;
        }

        // Default nodes keep property names and values in parallel arrays, so the SiType value is
        // found by its position in the name array. A result of -1 means the node has no such
        // property.
        var index = CDefaultNode.GetPropertyPosition(node.m_oPropertyNames, DevicePropertyName.SiType.Value);
        if (index == -1)
        {
            return NacGroupType.NotDefined;
        }

        return GetNacGroupType(node.m_oProperties[index].ToString(), node.GetDeviceName());
    }

    public static NacGroupType GetNacGroupType(string securityItemType, DeviceNodeName deviceNodeName)
    {
        // Only MpSiNac items are classified. An empty or different type gives NotDefined whatever
        // the device name is.
        if (string.IsNullOrEmpty(securityItemType) || new SecurityItemType(securityItemType, true) != SecurityItemType.MpSiNac)
        {
            return NacGroupType.NotDefined;
        }

        // Several device variants map to one shared group so they are counted together. For
        // example, FulleonBaseU and FulleonStandalone both give Fnmx.
        if (deviceNodeName.Equals(DeviceNodeName.Mss400) || deviceNodeName.Equals(DeviceNodeName.Mss401))
        {
            return NacGroupType.Mss40x;
        }

        if (deviceNodeName.Equals(DeviceNodeName.RelayPortHv)
            || deviceNodeName.Equals(DeviceNodeName.Relay)
            || deviceNodeName.Equals(DeviceNodeName.NsbRelay)
            || deviceNodeName.Equals(DeviceNodeName.RelayPortLv)
            || deviceNodeName.Equals(DeviceNodeName.RelayMagicSensors))
        {
            return NacGroupType.Relay;
        }

        if (deviceNodeName.Equals(DeviceNodeName.FulleonBase)
            || deviceNodeName.Equals(DeviceNodeName.FulleonStandalone)
            || deviceNodeName.Equals(DeviceNodeName.FulleonBaseU)
            || deviceNodeName.Equals(DeviceNodeName.FulleonStandaloneU))
        {
            return NacGroupType.Fnmx;
        }

        // Any other NAC device forms its own group named after the device. GetVolumes compares
        // this against names such as Fnx425USounder.
        return NacGroupType.From((string)deviceNodeName);
    }

    public static IEnumerable<int> GetAllNumbersOfNacGroup(IConfigurationNode lsnModule, NacGroupType nacGroupType)
    {
        if (lsnModule is null || !lsnModule.IsType(DeviceType.LsnModules) || nacGroupType == NacGroupType.NotDefined)
        {
            return Enumerable.Empty<int>();
        }

        var panel = lsnModule.FirstParentOf(DeviceNodeName.Panel);
        var logicalGrouping = panel?.FirstChildOf(DeviceNodeName.LogicalGrouping);
        var nacAdmin = logicalGrouping?.FirstChildOf(DeviceNodeName.NacAdmin);
        // If any ancestor lookup returns null, the lifted comparison is false and the query still
        // runs. Only an existing NacAdmin with no children returns empty here.
        if (nacAdmin?.ChildrenCount() < 1)
        {
            return Enumerable.Empty<int>();
        }
        
        // Groups matching devices by SiNumber and keeps numbers above zero that occur more than
        // once. For example, SiNumbers 3, 3, 5, 0, 0 yield only 3. The query is deferred, so it
        // runs when enumerated.
        return from a in lsnModule.ChildrenOf(DeviceNodeName.LsnBus).SelectMany((IConfigurationNode a) => a.Descendants().Where((IConfigurationNode device) => GetNacGroupType(device) == nacGroupType))
                group a by a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) into a
                select new KeyValuePair<int, int>(a.Key, a.Count()) into a
                where a.Key > 0 && a.Value > 1
                select a.Key;
    }

    public static (string Value, string DisplayString)[] GetVolumes(IConfigurationNode configurationNode, ITranslation translation, IConnectedNodesDependencyProvider connectedDependencyProvider)
    {
        // Missing collaborators throw, but a null node just yields no volumes. These checks come
        // first, so they throw even when the node is null.
        if (translation is null)
        {
            throw new ArgumentNullException(nameof(translation));
        }

        if (connectedDependencyProvider is null)
        {
            throw new ArgumentNullException(nameof(connectedDependencyProvider));
        }

        if (configurationNode is null)
        {
            return [];
        }

        var nacGroupType = GetNacGroupType(configurationNode);
        // The node is not a NAC device itself, so its type comes from the device connected to its
        // NAC group module.
        if (nacGroupType == NacGroupType.NotDefined)
        {
            var nacGroupModule = configurationNode.SelfOrFirstParent(DeviceNodeName.NacGroupModule);
            if (nacGroupModule is null)
            {
                var channel = configurationNode.SelfOrFirstParent(DeviceNodeName.Channel);
                if (channel is null)
                {
                    return [];
                }

                // When no module encloses the node, the channel's Target address gives the
                // SiNumber used to find the matching module under NacAdmin.
                var connectedDeviceAddress = StringToConnectedDeviceAddressContract.ToConnectedDeviceAddress(channel.GetPropertyValue(DevicePropertyName.Target));
                nacGroupModule = configurationNode.FirstParentOf(DeviceNodeName.LogicalGrouping).FirstChildOf(DeviceNodeName.NacAdmin).FirstChild(node =>
                    (bool)node.IsDevice(DeviceNodeName.NacGroupModule) && node.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) == connectedDeviceAddress.LogicalAddress.SiNumber);
                if (nacGroupModule is null)
                {
                    return [];
                }
            }

            var connectedNodesDependency = connectedDependencyProvider.GetConnectedNodesDependency(nacGroupModule);
            var channelNode = connectedNodesDependency?.GetConnectedNodes(nacGroupModule).FirstOrDefault();
            if (channelNode is null)
            {
                return [];
            }

            nacGroupType = GetNacGroupType(channelNode);
        }

        var translationKey = string.Empty;
        if (nacGroupType == NacGroupType.Fnmx || nacGroupType == NacGroupType.From((string)DeviceNodeName.FulleonStandaloneV))
        {
            translationKey = "91042";
        }
        else if (nacGroupType == NacGroupType.From((string)DeviceNodeName.Fnx425USounder))
        {
            translationKey = "91019";
        }
        else if (nacGroupType == NacGroupType.From((string)DeviceNodeName.Fnx425UStrobe) && configurationNode.AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4.VersionNumber))
        {
            // The strobe variant gets a volume list only on account version 4 or later. Earlier
            // versions end with an empty key.
            translationKey = "91342";
        }
        else if (nacGroupType == NacGroupType.Mss40x)
        {
            translationKey = "91019";
        }

        // A group type with no matching branch leaves the key empty and returns an empty array.
        return !string.IsNullOrEmpty(translationKey) ? CEnumsTranslater.EnumerateEnumDefinition(translation.GetString(translationKey)) : [];
    }
}
