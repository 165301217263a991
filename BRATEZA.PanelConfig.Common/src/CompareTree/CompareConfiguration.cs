/*
 * Carries two settings: a flag for including network properties and a set of device property names
 * to ignore.
 */
using BRATEZA.PanelConfig.Common.Domain.Data;
using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common.CompareTree
{
    public class CompareConfiguration
    {
        public bool NetworkPropertiesIncluded { get; set; }
        public IEnumerable<DevicePropertyName> PropertiesToIgnore { get; set; }
    }
}
