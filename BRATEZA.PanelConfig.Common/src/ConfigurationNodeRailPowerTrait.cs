/*
 * Estimates the rail supply current that a panel or panel module draws, in standby and in alarm.
 * Single-node values come from fixed per-panel-family constants or from a per-module table. The
 * Calculate methods add load that depends on configured children, loop devices and auxiliary
 * consumers. They then add the single-node values of every descendant that also supports rail
 * power. Per-child rates are fixed milliamp constants multiplied by the count of children whose
 * logical address is configured, and loop current comes from the calculator passed to the
 * constructor.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Units;
using BRATEZA.PanelConfig.Common.Calculator;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common
{
    internal sealed class ConfigurationNodeRailPowerTrait : ConfigurationNodePowerTraitBase, IConfigurationNodeRailPowerTrait, IConfigurationNodePowerTrait, IConfigurationNodeTrait
    {
        /// <summary>
        /// Per module name, in milliamps: Item1 is standby and Item2 is alarm. A module missing
        /// here gets zero from the Get methods.
        /// </summary>
        private static readonly Dictionary<DeviceNodeName, (double, double)> _modulesCurrentConsumption = new Dictionary<DeviceNodeName, (double, double)>
        {
            {
                DeviceNodeName.Ani0016AModule,
                (6.0, 6.0)
            },
            {
                DeviceNodeName.Bcm0000BModule,
                (25.0, 40.0)
            },
            {
                DeviceNodeName.Fpe8000BcmModule,
                (30.0, 30.0)
            },
            {
                DeviceNodeName.Czm0004AModule,
                (65.0, 65.0)
            },
            {
                DeviceNodeName.Eno0000BModule,
                (25.0, 25.0)
            },
            {
                DeviceNodeName.Fpe5000UgmModule,
                (7.0, 7.0)
            },
            {
                DeviceNodeName.Iop0008AModule,
                (10.0, 10.0)
            },
            {
                DeviceNodeName.Ios0020AModule,
                (15.0, 15.0)
            },
            {
                DeviceNodeName.Ios0232AModule,
                (15.0, 15.0)
            },
            {
                DeviceNodeName.Lsn0300AModule,
                (39.0, 39.0)
            },
            {
                DeviceNodeName.Lsn1500AModule,
                (260.0, 260.0)
            },
            {
                DeviceNodeName.Nzm0002AModule,
                (40.0, 40.0)
            },
            {
                DeviceNodeName.Rmh0002AModule,
                (10.0, 10.0)
            },
            {
                DeviceNodeName.Rml0008AModule,
                (4.0, 4.0)
            }
        };

        /// <summary>
        /// Whole-panel currents by panel family, returned only when the node is the Panel device.
        /// </summary>
        private static readonly ElectricCurrent _mpcPanelIStandby = ElectricCurrent.FromMilliamp(136.0);

        private static readonly ElectricCurrent _mpcPanelIAlarm = ElectricCurrent.FromMilliamp(226.0);

        private static readonly ElectricCurrent _mpcKeypadIStandby = ElectricCurrent.FromMilliamp(141.0);

        private static readonly ElectricCurrent _mpcKeypadIAlarm = ElectricCurrent.FromMilliamp(231.0);

        private static readonly ElectricCurrent _fpePanelIStandby = ElectricCurrent.FromMilliamp(190.0);

        private static readonly ElectricCurrent _fpePanelIAlarm = ElectricCurrent.FromMilliamp(420.0);

        private static readonly ElectricCurrent _fpeKeypadIStandby = ElectricCurrent.FromMilliamp(230.0);

        private static readonly ElectricCurrent _fpeKeypadIAlarm = ElectricCurrent.FromMilliamp(510.0);

        /// <summary>
        /// Rates added per configured child: each LED, relay port, S20 or zone adds one of these.
        /// </summary>
        private static readonly ElectricCurrent _aniLedINorm = ElectricCurrent.FromMilliamp(1.25);

        private static readonly ElectricCurrent _rmlRelayINorm = ElectricCurrent.FromMilliamp(8.0);

        private static readonly ElectricCurrent _rmhRelayINorm = ElectricCurrent.FromMilliamp(20.0);

        private static readonly ElectricCurrent _ugmS20INorm = ElectricCurrent.FromMilliamp(3.0);

        private static readonly ElectricCurrent _czmZoneINorm = ElectricCurrent.FromMilliamp(100.0);

        private readonly IConfigurationNode _source;

        private readonly ICurrentCalculator _currentCalculator;

        public override bool IsSupported
        {
            get
            {
                // Supported for any node of the panel-modules type and for the Panel device; a
                // null source gives false.
                if (!(_source?.IsType(DeviceType.PanelModules) ?? false))
                {
                    return _source?.IsAnyDevice(DeviceNodeName.Panel) ?? false;
                }
                return true;
            }
        }

        public ConfigurationNodeRailPowerTrait(IConfigurationNode source, ICurrentCalculator currentCalculator)
        {
            _source = source;
            _currentCalculator = currentCalculator;
        }

        public override ElectricCurrent GetIStandby()
        {
            (double, double) value;
            // For the Panel device, the family comes from the parent's NodeType property; a panel
            // in neither family falls through to the table lookup below.
            if (_source.IsDevice(DeviceNodeName.Panel))
            {
                PanelNodeType panelNodeType = new PanelNodeType(_source.Parent().GetPropertyRaw(DevicePropertyName.NodeType));
                if (PanelNodeType.AvenarPanels.Contains(panelNodeType))
                {
                    return _fpePanelIStandby;
                }
                if (PanelNodeType.MpcPanels.Contains(panelNodeType))
                {
                    return _mpcPanelIStandby;
                }
            }
            if (_modulesCurrentConsumption.TryGetValue(_source.GetDeviceName(), out value))
            {
                // Table values are milliamps, and Item1 holds the standby figure.
                return ElectricCurrent.FromMilliamp(value.Item1);
            }
            return ElectricCurrent.Zero();
        }

        public override ElectricCurrent GetIAlarm()
        {
            (double, double) value;
            if (_source.IsDevice(DeviceNodeName.Panel))
            {
                PanelNodeType panelNodeType = new PanelNodeType(_source.Parent().GetPropertyRaw(DevicePropertyName.NodeType));
                if (PanelNodeType.AvenarPanels.Contains(panelNodeType))
                {
                    return _fpePanelIAlarm;
                }
                if (PanelNodeType.MpcPanels.Contains(panelNodeType))
                {
                    return _mpcPanelIAlarm;
                }
            }
            if (_modulesCurrentConsumption.TryGetValue(_source.GetDeviceName(), out value))
            {
                return ElectricCurrent.FromMilliamp(value.Item2);
            }
            return ElectricCurrent.Zero();
        }

        public override ElectricCurrent CalculateIStandby()
        {
            // Own load from CalculateElectricCurrent plus the single-node standby current of each
            // descendant with rail power support. Descendants contribute only their Get values, so
            // child-dependent load is counted only on the node where it is calculated.
            return CalculateElectricCurrent(IConfigurationNodePowerTrait.CurrentTypeEnum.IStandby) + ElectricCurrentLinqExtensions.Sum(_source.Descendants(delegate (IConfigurationNode child)
            {
                return child.Traits.RailPower.IsSupported;
            }), (IConfigurationNode child) => child.Traits.RailPower.GetIStandby());
        }

        public override ElectricCurrent CalculateIAlarm()
        {
            // Only LSN modules, battery controller modules and these four modules get the full
            // alarm calculation. Czm0004A is handled below, and any other node, a panel included,
            // yields zero here.
            if (_source.IsType(DeviceType.LsnModules) || _source.IsType(DeviceType.BatteryControllerModule) || (_source?.IsAnyDevice(DeviceNodeName.Ani0016AModule, DeviceNodeName.Rmh0002AModule, DeviceNodeName.Rml0008AModule, DeviceNodeName.Fpe5000UgmModule) ?? false))
            {
                return CalculateElectricCurrent(IConfigurationNodePowerTrait.CurrentTypeEnum.IAlarm) + ElectricCurrentLinqExtensions.Sum(_source.Descendants(delegate (IConfigurationNode child)
                {
                    return child.Traits.RailPower.IsSupported;
                }), (IConfigurationNode child) => child.Traits.RailPower.GetIAlarm());
            }
            if (_source.IsDevice(DeviceNodeName.Czm0004AModule))
            {
                // Counts Gltport children whose logical address is configured; with 3 such zones
                // the result is 65 + 3 × 100 = 365 mA.
                int num = _source.ChildrenOf(DeviceNodeName.Gltport).Count((IConfigurationNode child) => child.Traits.LogicalAddress.IsConfigured);
                return GetIAlarm() + _czmZoneINorm * num;
            }
            return ElectricCurrent.Zero();
        }

        private ElectricCurrent CalculateElectricCurrent(IConfigurationNodePowerTrait.CurrentTypeEnum currentType)
        {
            // Starts from GetI for the requested type; each branch below adds one kind of
            // child-dependent load, and only the first matching branch applies.
            ElectricCurrent i = GetI(currentType);
            if (_source.IsType(DeviceType.LsnModules))
            {
                // For LSN modules, the loop draw from the calculator and the LSN power of
                // descendants are scaled by 1.7, and the auxiliary power of descendants by 1.2; a
                // calculator draw of 100 mA adds 170 mA.
                i += 1.7 * ElectricCurrent.FromMilliamp((double)_currentCalculator.CalculateForLsn(_source, null, null, null).CurrentDraw);
                i += 1.7 * ElectricCurrentLinqExtensions.Sum(_source.Descendants(delegate (IConfigurationNode child)
                {
                    return child.Traits.LsnPower.IsSupported;
                }), (IConfigurationNode child) => child.Traits.LsnPower.GetI(currentType));
                return i + 1.2 * ElectricCurrentLinqExtensions.Sum(_source.Descendants(delegate (IConfigurationNode child)
                {
                    return child.Traits.AuxPower.IsSupported;
                }), (IConfigurationNode child) => child.Traits.AuxPower.GetI(currentType));
            }
            if (_source.IsType(DeviceType.BatteryControllerModule))
            {
                // Battery controllers add their descendants' auxiliary power without scaling.
                return i + ElectricCurrentLinqExtensions.Sum(_source.Descendants(delegate (IConfigurationNode child)
                {
                    return child.Traits.AuxPower.IsSupported;
                }), (IConfigurationNode child) => child.Traits.AuxPower.GetI(currentType));
            }
            if (_source.IsDevice(DeviceNodeName.Ani0016AModule))
            {
                // An Ani0016A module with 10 configured LEDs gives i + 10 × 1.25 = i + 12.5 mA.
                int num = _source.ChildrenOf(DeviceNodeName.LedPortLedModule).Count((IConfigurationNode child) => child.Traits.LogicalAddress.IsConfigured);
                return i + _aniLedINorm * num;
            }
            if (_source.IsDevice(DeviceNodeName.Fpe5000UgmModule))
            {
                int num2 = _source.ChildrenOf(DeviceNodeName.S20).Count((IConfigurationNode child) => child.Traits.LogicalAddress.IsConfigured);
                return i + _ugmS20INorm * num2;
            }
            if (_source.IsDevice(DeviceNodeName.Rmh0002AModule))
            {
                int num3 = _source.ChildrenOf(DeviceNodeName.RelayPortHv).Count((IConfigurationNode child) => child.Traits.LogicalAddress.IsConfigured);
                return i + _rmhRelayINorm * num3;
            }
            if (_source.IsDevice(DeviceNodeName.Rml0008AModule))
            {
                // Relay ports count only when they are configured: 3 low-voltage relays add 24 mA.
                int num4 = _source.ChildrenOf(DeviceNodeName.RelayPortLv).Count((IConfigurationNode child) => child.Traits.LogicalAddress.IsConfigured);
                return i + _rmlRelayINorm * num4;
            }
            // Nodes that match no branch, such as Czm0004A in standby, get GetI alone.
            return i;
        }
    }
}
