/*
 * Supplies the currents of an LSN sensor node and totals them over its subtree. The node's own
 * standby current is always zero. Its own alarm current is non-zero only for the Flm430I2M1
 * device, where it is the sum of the alarm currents set on its monitored outputs. The Calculate
 * methods add the node's own Get value to the Get values of each descendant whose LsnPower trait
 * is supported. They do not call the descendants' Calculate methods.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.Units;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using System.Linq;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// 实现IConfigurationNodeLsnPower的接口功能
    /// </summary>
    internal sealed class ConfigurationNodeLsnPowerTrait : ConfigurationNodePowerTraitBase, IConfigurationNodeLsnPowerTrait
    {
        private readonly IConfigurationNode _source;

        public override bool IsSupported => _source?.IsType(BRATEZA.PanelConfig.Common.Domain.Data.DeviceType.LsnSensors) ?? false;

        public ConfigurationNodeLsnPowerTrait(IConfigurationNode source)
        {
            _source = source;
        }

        public override ElectricCurrent GetIStandby()
        {
            //ISS.FLM420/FLM420-I4/I8/FLM430/DTK/GW/I2M1/DD240/DDP240/FMM420/FMM420-I4/I8/FMM430/BDETECTOR/PAM420/PAM420-I4/I8/PAM430/PMM420/PMM420-I4/I8/PMM430/MCP-IBF/PGM420/PGM420-I4/I8/PGM430：0mA
            return ElectricCurrent.Zero();
        }

        /// <summary>
        /// 由Json树节点具有的自身属性决定。
        /// </summary>
        public override ElectricCurrent GetIAlarm()
        {
            if (_source.IsAnyDevice(DeviceNodeName.Flm430I2M1))
            {
                // AlarmCurrent is read as milliamps, so outputs of 10 and 15 give 25 mA.
                return _source.DescendantsOf(DeviceNodeName.MonitoredOutput).Sum(output => ElectricCurrent.FromMilliamp(output.GetPropertyValueAsDouble(DevicePropertyName.AlarmCurrent)));
            }
            //ISS.FLM420/FLM420-I4/I8/FLM430/DTK/GW/DD240/DDP240 FMM420/FMM420-I4/I8/FMM430/FMM430-I18 BDETECTOR/PAM420/PAM420-I4/I8/PAM430/PMM420/PMM420-I4/I8/PMM430/MCP-IBF/PGM420/PGM420-I4/I8/PGM430：0mA
            return ElectricCurrent.Zero();
        }

        /// <summary>
        /// 由Json树节点具有的自身属性决定。
        /// </summary>
        public override ElectricCurrent CalculateIStandby()
        {
            // Standby is zero for every LSN node, so this total is zero for any subtree made only
            // of LSN sensors.
            return GetIStandby() + _source.Descendants(child => child.Traits.LsnPower.IsSupported).Sum(child => child.Traits.LsnPower.GetIStandby());
        }

        /// <summary>
        /// 由Json树节点具有的自身属性决定。
        /// </summary>
        public override ElectricCurrent CalculateIAlarm()
        {
            // For example, an LSN node holding an Flm430I2M1 whose outputs sum to 25 mA gets an
            // alarm total of 25 mA.
            return GetIAlarm() + _source.Descendants(child => child.Traits.LsnPower.IsSupported).Sum(child => child.Traits.LsnPower.GetIAlarm());
        }
    }
}
