/*
 * Flags a security-item node's logical address configuration with a Recalculate item carrying
 * translated text "90182". Nodes that are UsedSi or ReplicatedSi are skipped. A node also needs a
 * valid SI type, an SiNumber of at least 1, and a SubNumber property that is not positive. A
 * result flag then starts true, and several exclusion rules can each clear it: NAC groups tied to
 * certain sounders, control-like types, older or keylock inputs, and relay sensors by LED state.
 * Only a node that no rule clears produces output. The sounder checks go through a helper instance
 * cached against the domain context's account version.
 */
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;

namespace BRATEZA.PanelConfig.MagicPanelDependency.ConsistencyCheck
{
    public class MisconfiguredDeviceLogicalAddressConsistencyCheckHandler : IConsistencyCheckHandler, IConsistencyCheckListener
    {
        private readonly IDomainContextProvider _domainContextProvider;

        private readonly IEnvironmentProvider _environmentProvider;

        private readonly ITranslation _translation;

        /// <summary>
        /// Holds the helper fetched for the account version stored in _helperClassAccountVersion;
        /// set only by PanelSpecificHelperClass.
        /// </summary>
        private CMagicPanelSpecificHelperClass _helperClass;

        private AccountVersion _helperClassAccountVersion;

        /// <summary>
        /// When the current account version differs from the recorded one, the property records the
        /// new version and stores a fresh CMagicPanelSpecificHelperClass.Instance. Otherwise it
        /// reuses the stored helper, falling back to Instance while none is stored.
        /// </summary>
        private CMagicPanelSpecificHelperClass PanelSpecificHelperClass
        {
            get
            {
                if (_domainContextProvider.GetDomainContext().AccountVersion.IsEqualTo(_helperClassAccountVersion))
                {
                    return _helperClass ?? CMagicPanelSpecificHelperClass.Instance;
                }

                _helperClassAccountVersion = _domainContextProvider.GetDomainContext().AccountVersion;
                return _helperClass = CMagicPanelSpecificHelperClass.Instance;
            }
        }

        public MisconfiguredDeviceLogicalAddressConsistencyCheckHandler(IDomainContextProvider domainContextProvider, IEnvironmentProvider environmentProvider, ITranslation translation)
        {
            _domainContextProvider = domainContextProvider;
            _environmentProvider = environmentProvider;
            _translation = translation;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            if (node == null || node.IsAnyDevice(DeviceNodeName.UsedSi, DeviceNodeName.ReplicatedSi))
            {
                yield break;
            }

            SecurityItemType siType = new SecurityItemType(node.GetPropertyRaw(DevicePropertyName.SiType), false);
            string usageType = node.GetPropertyRaw(DevicePropertyName.UsageType);
            // -1 is passed as the default, so it is the value used when no integer is obtained. It
            // fails the siNumber < 1 test below.
            int siNumber = node.GetPropertyValueAsInteger(DevicePropertyName.SiNumber, -1);
            int subNumber = node.GetPropertyValueAsInteger(DevicePropertyName.SubNumber, -1);
            // A missing SubNumber property returns early even though subNumber would default to
            // -1. A SubNumber of 0 passes; 1 or more does not.
            if (!siType.IsValid || siNumber < 1 || subNumber > 0 || !node.HasProperty(DevicePropertyName.SubNumber))
            {
                yield break;
            }

            bool result = true;
            // The sounder checks apply only to NAC items and only from Version2Iteration1 on.
            // Earlier versions leave NAC items flagged.
            if (siType == SecurityItemType.MpSiNac && _domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version2Iteration1))
            {
                if (PanelSpecificHelperClass.IsGroupRelatedWithFulleonSounder(siNumber, _environmentProvider.GetCurrentEnvironment()) || PanelSpecificHelperClass.IsGroupRelatedWithMSS40xSounder(siNumber, _environmentProvider.GetCurrentEnvironment()) || PanelSpecificHelperClass.IsGroupRelatedWithFulleonStandaloneVSounder(siNumber, _environmentProvider.GetCurrentEnvironment()))
                {
                    result = false;
                }
            }

            // These four types are excluded at every account version.
            if (siType == SecurityItemType.MpSiControl || siType == SecurityItemType.MpSiDoorHolder || siType == SecurityItemType.MpStRas || siType == SecurityItemType.MpSiFireExtinguisher)
            {
                result = false;
            }

            // Input status is recognised either from the SI type or from the raw usage-type
            // string.
            if (siType == SecurityItemType.MpSiInput || SecurityItemType.MpSiInput.Equals(usageType) || UsageType.InputOnOff.Equals(usageType) || UsageType.InputNormalTrouble.Equals(usageType))
            {
                // Below Version2Iteration7, every input is excluded. From that version on, only an
                // onboard input whose save name is exactly "KEYLOCK" is excluded.
                if (_domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version2Iteration7) || ((node.IsDevice(DeviceNodeName.InputOnboard) && node.m_sSaveName == "KEYLOCK")))
                {
                    result = false;
                }
            }

            if (node.IsDevice(DeviceNodeName.RelayMagicSensors))
            {
                // The comparison is ordinal and case-sensitive on the raw value. A missing
                // property therefore also counts as not "LP_STEADY".
                if (node.GetPropertyRaw(DevicePropertyName.LEDpresent) != "LP_STEADY")
                {
                    result = false;
                }
                else if (siType == SecurityItemType.MpSiDoorHolder)
                {
                    result = false;
                }
            }

            // Any rule above clearing the flag ends the sequence empty; at most one item is
            // yielded per node.
            if (!result)
            {
                yield break;
            }

            yield return new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Recalculate, _translation.GetString("90182"), node);
        }
    }
}
