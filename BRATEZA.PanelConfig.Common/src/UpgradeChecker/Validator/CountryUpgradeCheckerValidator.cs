/*
 * Blocks an upgrade that crosses Version4Iteration4 when the account's panel country is Australia,
 * Canada or the United States. The account XML is read once with XPath to get the first NODE's
 * network address and the first PANEL country element. A match yields a single stop reason
 * carrying the country as its argument; any other country returns the shared default.
 */
using System;
using System.IO;
using System.Xml.XPath;
using BRATEZA.PanelConfig.Common.Domain;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;

namespace BRATEZA.PanelConfig.Common.UpgradeChecker.Validator
{
    [RegisterAs(typeof(IUpgradeCheckerValidator))]
    public class CountryUpgradeCheckerValidator : IUpgradeCheckerValidator
    {
        public CanUpgradeResponse CanUpgradeTo(CanUpgradeRequest request)
        {
            // Only a move from below Version4Iteration4 to at or above it is checked; a source
            // already at that version, or a target below it, passes at once.
            if (request.TargetAccountVersion.IsLessThan(AccountVersion.Version4Iteration4) || request.AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration4))
            {
                return CanUpgradeResponse.DefaultUpgrade;
            }

            string country = string.Empty;
            int netGroup = 0;
            int netNode = 0;
            DeviceNodeName node;
            using (FileStream fileStream = File.OpenRead(request.AccountFilePath))
            {
                XPathDocument xPathDocument = new XPathDocument(fileStream);
                XPathNavigator navigator = xPathDocument.CreateNavigator();

                XPathNodeIterator iterator = navigator.Select("//NODES/NODE");
                iterator.MoveNext();
                // A missing netGroup or netNode element falls back to 0.
                netGroup = Convert.ToInt32(iterator.Current.SelectSingleNode("netGroup")?.Value ?? "0");
                netNode = Convert.ToInt32(iterator.Current.SelectSingleNode("netNode")?.Value ?? "0");

                XPathNodeIterator countryIterator = navigator.Select("//NODES/NODE/CONFIG_DATA/LOCAL_CONFIGURATION/PANEL/country");
                countryIterator.MoveNext();
                country = countryIterator.Current.InnerXml;
                // The reason's node name is built from the country element's own local name.
                node = DeviceNodeName.FromString(countryIterator.Current.LocalName);
            }

            // The comparison is exact and case-sensitive against each code's ToString text.
            if (country.Equals(CountryCode.Australia.ToString()) || country.Equals(CountryCode.Canada.ToString()) || country.Equals(CountryCode.UnitedStatesOfAmerica.ToString()))
            {
                UpgradeStopReason upgradeStopReason = new UpgradeStopReason(netGroup, netNode, node, UpgradeStopReasonEnum.PanelCountryNotSupported);
                upgradeStopReason.SetArgument(UpgradeStopReasonArgument.CountryCode, country);

                CanUpgradeResponse response = new CanUpgradeResponse
                {
                    Result = false,
                    Reasons = new UpgradeStopReason[] { upgradeStopReason },
                };

                return response;
            }

            return CanUpgradeResponse.DefaultUpgrade;
        }
    }
}
