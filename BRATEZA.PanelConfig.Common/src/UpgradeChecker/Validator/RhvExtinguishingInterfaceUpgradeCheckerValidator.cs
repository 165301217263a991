/*
 * Blocks upgrades to Version4Iteration7 or later when any relay of an RLHVI interface is
 * configured as a fire extinguisher security item. Each NODE in the account XML is scanned, and
 * every matching siType yields one stop reason carrying the node's network address, the fire
 * extinguisher security item value and the item's siNumber. The upgrade is allowed only when
 * nothing matched.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.XPath;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain;

namespace BRATEZA.PanelConfig.Common.UpgradeChecker.Validator
{
    [RegisterAs(typeof(IUpgradeCheckerValidator))]
    public class RhvExtinguishingInterfaceUpgradeCheckerValidator : IUpgradeCheckerValidator
    {
        public CanUpgradeResponse CanUpgradeTo(CanUpgradeRequest request)
        {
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
                    // Both the plain MP_SI_FIREEXTINGUISHER text and its MP_ST_NONE-suffixed form
                    // match; any other siType text is ignored.
                    XPathNodeIterator rhvSlotIterator = accountIterator.Current.Select(@".//RLHVI/LSNRELAY/siType[text()=""MP_SI_FIREEXTINGUISHER.MP_ST_NONE"" or text()=""MP_SI_FIREEXTINGUISHER""]");

                    while (rhvSlotIterator.MoveNext())
                    {
                        // Two steps up from siType, past the relay element, reach the RLHVI
                        // element whose siNumber child is read; an absent value becomes empty,
                        // which SetArgument rejects.
                        string siNumber = rhvSlotIterator.Current.SelectSingleNode("../../siNumber")?.Value ?? string.Empty;
                        UpgradeStopReason upgradeStopReason = new UpgradeStopReason(netGroup, netNode, DeviceNodeName.Rlhvi, UpgradeStopReasonEnum.SecurityItemNotSupported);
                        // The security item argument is always the fire extinguisher value,
                        // whichever of the two matched texts was found.
                        upgradeStopReason.SetArgument(UpgradeStopReasonArgument.SecurityItem, SecurityItemType.MpSiFireExtinguisher.Value);
                        upgradeStopReason.SetArgument(UpgradeStopReasonArgument.SiNumber, siNumber);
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
