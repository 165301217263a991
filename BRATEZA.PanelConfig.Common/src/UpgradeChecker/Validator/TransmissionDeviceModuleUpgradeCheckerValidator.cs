/*
 * Blocks upgrades that cross Version2Iteration7 when the account contains any CITYTIE_MODULE. The
 * file is loaded into an XDocument, and every such module, wherever it sits, adds one
 * DeviceNotSupported reason with its slot and the network address of its NODE ancestor. The
 * upgrade is allowed only when none were found.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.BT.RPS.Domain.Extension;

namespace BRATEZA.PanelConfig.Common.UpgradeChecker.Validator
{
    [RegisterAs(typeof(IUpgradeCheckerValidator))]
    public class TransmissionDeviceModuleUpgradeCheckerValidator : IUpgradeCheckerValidator
    {
        public CanUpgradeResponse CanUpgradeTo(CanUpgradeRequest request)
        {
            // Only a source below Version2Iteration7 moving to a target at or above it is checked.
            if (request.AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version2Iteration7) || request.TargetAccountVersion.IsLessThan(AccountVersion.Version2Iteration7))
            {
                return CanUpgradeResponse.DefaultUpgrade;
            }

            List<UpgradeStopReason> upgradeReasons = [];

            using (FileStream fileStream = File.OpenRead(request.AccountFilePath))
            {
                XDocument xDoc = XDocument.Load(fileStream);
                XPathNavigator xPathNavigator = xDoc.CreateNavigator();
                XPathNodeIterator returnStatementIterator = xPathNavigator.Select("//CITYTIE_MODULE");
                while (returnStatementIterator.MoveNext())
                {
                    // A module with no NODE ancestor gets netGroup and netNode 0 through the
                    // null-conditional fallbacks.
                    XPathNavigator? cityTieModuleNode = returnStatementIterator.Current.SelectSingleNode("ancestor::NODE");
                    int netGroup = int.Parse(cityTieModuleNode?.SelectSingleNode("netGroup")?.Value ?? "0");
                    int netNode = int.Parse(cityTieModuleNode?.SelectSingleNode("netNode")?.Value ?? "0");
                    // An absent slot becomes empty, which SetArgument rejects with
                    // ArgumentException.
                    string slotNumber = returnStatementIterator.Current.SelectSingleNode("slot")?.Value ?? string.Empty;
                    UpgradeStopReason upgradeStopReason = new UpgradeStopReason(netGroup, netNode, DeviceNodeName.CitytieModule, UpgradeStopReasonEnum.DeviceNotSupported);
                    upgradeStopReason.SetArgument(UpgradeStopReasonArgument.SlotNumber, slotNumber);
                    upgradeReasons.Add(upgradeStopReason);
                }
            }

            // Result is true only when the list is empty, and Reasons is then an empty array.
            CanUpgradeResponse response = new CanUpgradeResponse();
            response.Result = !upgradeReasons.Any();
            response.Reasons = upgradeReasons.ToArray();

            return response;
        }
    }
}
