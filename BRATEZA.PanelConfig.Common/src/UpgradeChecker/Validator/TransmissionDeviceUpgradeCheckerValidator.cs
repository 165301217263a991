/*
 * Checks transmission devices in ENOT_MODULE CTIE entries for upgrades crossing
 * Version4Iteration4. For each NODE in the account XML two XPath passes run: one flags any ueeType
 * outside the four supported device types, and the other flags a supported type whose later
 * sibling supplyVoltage is SVT_12V. Each hit becomes a stop reason carrying the device type text
 * and the module slot, and the upgrade is allowed only when no hit was collected.
 */
using System.IO;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;

namespace BRATEZA.PanelConfig.Common.UpgradeChecker.Validator
{
    [RegisterAs(typeof(IUpgradeCheckerValidator))]
    public class TransmissionDeviceUpgradeCheckerValidator : IUpgradeCheckerValidator
    {
        public CanUpgradeResponse CanUpgradeTo(CanUpgradeRequest request)
        {
            // Only a source below Version4Iteration4 moving to a target at or above it is checked;
            // anything else returns the default at once.
            if (request.AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration4) || request.TargetAccountVersion.IsLessThan(AccountVersion.Version4Iteration4))
            {
                return CanUpgradeResponse.DefaultUpgrade;
            }

            using (FileStream fileStream = File.OpenRead(request.AccountFilePath))
            {
                XPathDocument xPathDocument = new XPathDocument(fileStream);
                XPathNodeIterator accountIterator = xPathDocument.CreateNavigator().Select("//NODE");
                List<UpgradeStopReason> upgradeReasons = [];

                while (accountIterator.MoveNext())
                {
                    int netGroup = accountIterator.Current.SelectSingleNode("netGroup")?.ValueAsInt ?? 0;
                    int netNode = accountIterator.Current.SelectSingleNode("netNode")?.ValueAsInt ?? 0;
                    // Under XPath 1.0, text()!= is false when ueeType has no text node, so an
                    // empty ueeType is not flagged by this pass.
                    XPathNodeIterator transDeviceIterator = accountIterator.Current.Select(@".//ENOT_MODULE/CTIE/ueeType[text()!=""UET_AT2000"" and text()!=""UET_AT3000"" and text()!=""UET_CUSTOM"" and text()!=""UET_AT5000""]");

                    while (transDeviceIterator.MoveNext())
                    {
                        string transmissionDevice = transDeviceIterator.Current.Value ?? string.Empty;
                        // The slot is read from the ENOT_MODULE that encloses the matched ueeType.
                        string slotNumber = transDeviceIterator.Current.SelectSingleNode("./ancestor::ENOT_MODULE/slot")?.Value ?? string.Empty;
                        UpgradeStopReason upgradeStopReason = new UpgradeStopReason(netGroup, netNode, DeviceNodeName.Eno0000BModuleSaveName, UpgradeStopReasonEnum.TransmissionDeviceNotSupported);
                        upgradeStopReason.SetArgument(UpgradeStopReasonArgument.TransmissionDevice, transmissionDevice);
                        upgradeStopReason.SetArgument(UpgradeStopReasonArgument.SlotNumber, slotNumber);
                        upgradeReasons.Add(upgradeStopReason);
                    }

                    // This pass matches only the four supported types, so an unsupported type with
                    // a 12V supply is reported once, by the first pass; for example, UET_AT2000
                    // with SVT_12V yields only a 12V reason.
                    XPathNodeIterator enoModuleSupplyVoltageIter = accountIterator.Current.Select(@".//ENOT_MODULE/CTIE/ueeType[text()=""UET_AT2000"" or text()=""UET_AT3000"" or text()=""UET_CUSTOM"" or text()=""UET_AT5000""]/following-sibling::supplyVoltage[text() = ""SVT_12V""]");
                    while (enoModuleSupplyVoltageIter.MoveNext())
                    {
                        // The device type is read again from the CTIE parent, because the node
                        // matched here is the supplyVoltage element.
                        string transmissionDevice = enoModuleSupplyVoltageIter.Current.SelectSingleNode("./parent::*/ueeType")?.Value ?? string.Empty;
                        string slotNumber = enoModuleSupplyVoltageIter.Current.SelectSingleNode("./ancestor::ENOT_MODULE/slot")?.Value ?? string.Empty;
                        UpgradeStopReason upgradeStopReason = new UpgradeStopReason(netGroup, netNode, DeviceNodeName.Eno0000BModuleSaveName, UpgradeStopReasonEnum.TransmissionDevice12SupplyVoltageNotSupported);
                        upgradeStopReason.SetArgument(UpgradeStopReasonArgument.TransmissionDevice, transmissionDevice);
                        upgradeStopReason.SetArgument(UpgradeStopReasonArgument.SlotNumber, slotNumber);
                        upgradeReasons.Add(upgradeStopReason);
                    }
                }

                CanUpgradeResponse response = new CanUpgradeResponse
                {
                    Result = !upgradeReasons.Any(),
                    Reasons = upgradeReasons.ToArray(),
                };

                return response;
            }
        }
    }
}
