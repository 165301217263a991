/*
 * Flags notification zone modules that are not powered from the rail when the target account
 * version is Version4Iteration7 or later. Every NODE in the account XML is scanned, and each
 * NAC_MODULE beneath it whose useRail is ST_NO adds one stop reason with that node's network
 * address and the module's slot. The upgrade is allowed only when no reason was collected.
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
    internal class NotificationZoneModuleUpgradeCheckerValidator : IUpgradeCheckerValidator
    {
        public CanUpgradeResponse CanUpgradeTo(CanUpgradeRequest request)
        {
            // The source version is not considered here; only the target decides whether the scan
            // runs.
            if (request.TargetAccountVersion.IsLessThan(AccountVersion.Version4Iteration7))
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
                    XPathNodeIterator nzmSlotIterator = accountIterator.Current.Select(".//NAC_MODULE");

                    while (nzmSlotIterator.MoveNext())
                    {
                        // A module with no useRail element reads as empty and is not flagged; only
                        // the exact text ST_NO counts.
                        string nzmUseRailFlag = nzmSlotIterator.Current.SelectSingleNode("./useRail")?.Value ?? string.Empty;

                        if (nzmUseRailFlag == "ST_NO")
                        {
                            // A missing slot becomes an empty string, which SetArgument rejects
                            // with an ArgumentException.
                            string slotNumber = nzmSlotIterator.Current.SelectSingleNode("./slot")?.Value ?? string.Empty;
                            UpgradeStopReason upgradeStopReason = new UpgradeStopReason(netGroup, netNode, DeviceNodeName.Nzm0002AModule, UpgradeStopReasonEnum.OnlyPoweredViaRailPower);
                            upgradeStopReason.SetArgument(UpgradeStopReasonArgument.SlotNumber, slotNumber);
                            upgradeReasons.Add(upgradeStopReason);
                        }
                    }
                }

                // With no flagged modules the result is true and Reasons is an empty array.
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
