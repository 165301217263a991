/*
 * Turns an Flm430I4R2 relay output node into label/value rows for display: signaling device,
 * element count, address and label. It is registered as an IDeviceProperties implementation and
 * selected by its Ctn. Rows appear only when the node is a relay output in use and the domain
 * context's account version is at least Version4Iteration7. Otherwise an empty sequence is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Export;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Localization;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.Common.Mapper.LsnDeviceProperties
{
    [RegisterAs(typeof(IDeviceProperties))]
    internal class DevicePropertiesFlm430I4R2 : IDeviceProperties
    {
        private readonly ILogger _logger;
        /// <summary>
        /// The domain context is queried on each call, so the version check follows whatever
        /// account version is current at that time.
        /// </summary>
        private readonly IDomainContextProvider _domainContextProvider;


        public DevicePropertiesFlm430I4R2(ILogger logger, IDomainContextProvider domainContextProvider)
        {
            _logger = logger;
            _domainContextProvider = domainContextProvider;
        }

        /// <summary>
        /// Gets the CTN of the implemented device property.
        /// </summary>
        public DeviceCtnName Ctn => DeviceCtnName.Flm430I4R2;

        /// <summary>
        /// Gets all device properties for a specific CTN.
        /// </summary>
        /// <param name="childModuleNode">The child module configuration node.</param>
        /// <returns>Returns all device properties.</returns> 
        public IEnumerable<ElementProperty> GetProperties(IConfigurationNode childModuleNode)
        {
            if (childModuleNode == null)
            {
                throw new ArgumentNullException(nameof(childModuleNode), $"{Ctn.Value} child node" +
                                                                         " object is null.").WithLog(_logger);
            }

            // Three conditions each return empty: a node other than a relay output, an SiNumber
            // below 1 meaning unused, or an account version older than Version4Iteration7. A relay
            // output with SiNumber 2 under an older account version therefore shows nothing.
            if (!childModuleNode.IsAnyDevice(DeviceNodeName.RelayOutput)
                || childModuleNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) < 1
                || _domainContextProvider.GetDomainContext().AccountVersion
                    .IsLessThan(AccountVersion.Version4Iteration7))
            {
                return Enumerable.Empty<ElementProperty>();
            }

            return new[]
            {
                new ElementProperty
                {
                    // The rows are built eagerly as an array, and the address is SiNumber and
                    // SubNumber joined with a dot, for example "2.4".
                    Label = Message.SignalingDevice,
                    Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.NotificationDevice)
                },
                new ElementProperty
                {
                    Label = Message.NoOfElements,
                    Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.NrOfDetectors)
                },
                new ElementProperty
                {
                    Label = Message.Address,
                    Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.SiNumber) + "." +
                            childModuleNode.GetPropertyValueAsString(DevicePropertyName.SubNumber)
                },
                new ElementProperty
                {
                    Label = Message.Label,
                    Value = childModuleNode.GetPropertyValueAsString(DevicePropertyName.Label)
                }
            };
        }
    }
}
