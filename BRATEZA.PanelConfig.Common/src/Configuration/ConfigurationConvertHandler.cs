/*
 * Builds the upgrade and conversion candidates offered for a panel configuration. Upgrade
 * candidates are the higher panel types in the same panel family list. Each one carries a
 * ComputeAction that, when the caller invokes it with the candidate, runs the upgrade checker
 * against the configuration's XML file and fills CanMigrate, Reason and Warning. The checker's
 * stop reasons are split into blocking ones and warnings, and each group is turned into localized
 * multi-line text through GetUpgradeStopReason. A conversion candidate pairs an "FPA1200"
 * configuration with the "FPA5000" entry that has the same account version, and it is marked
 * migratable without running any check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.BT.RPS.Service.Loader;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using RAMV.GlobalSettings;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.UpgradeChecker;
using BRATEZA.PanelConfig.Common.Domain.Data.Query;

namespace BRATEZA.PanelConfig.Common.Configuration
{
    /// <summary>
    /// Handler is used to validate and generate converted configurations
    /// </summary>
    public class ConfigurationConvertHandler : IConfigurationConvertHandler
    {
        /// <summary>
        /// Dependencies are stored as given; the constructor does not check them for null.
        /// </summary>
        private readonly IFamilyAccountRelationApi _familyAccountRelationApi;
        private readonly IUpgradeChecker _upgradeChecker;
        private readonly IDomainData _domainData;
        private readonly IDeviceMetaQuery _deviceMetaQuery;
        private readonly ITranslation _translation;
        public ConfigurationConvertHandler(IFamilyAccountRelationApi familyAccountRelationApi, IUpgradeChecker upgradeChecker,
            IDomainData domainData, IDeviceMetaQuery deviceMetaQuery, ITranslation translation)
        {
            _familyAccountRelationApi = familyAccountRelationApi;
            _upgradeChecker = upgradeChecker;
            _domainData = domainData;
            _deviceMetaQuery = deviceMetaQuery;
            _translation = translation;
        }

        /// <summary>
        /// The get upgrade candidates.
        /// </summary>
        /// <param name="configurationName">
        /// Configuration Name
        /// </param>
        /// <param name="panelTypeId">
        /// The current panel type Id
        /// </param>
        /// <returns>
        /// The list of <see cref="AccountVersionMigration"/>.
        /// </returns>
        public IEnumerable<AccountVersionMigration> GetUpgradeCandidates(string configurationName, int panelTypeId)
        {
            // Because the method is an iterator, this lookup and everything after it run only when
            // the caller starts enumerating, not when the method is called.
            var currentFamilyGenerationAccountVersion = this._familyAccountRelationApi.FindRelation(panelTypeId);

            // Configurations at Version1 or below get no upgrade candidates at all.
            if (currentFamilyGenerationAccountVersion.AccountVersion.IsLessThanOrEqualTo(AccountVersion.Version1))
            {
                yield break;
            }

            // The 5000 list is the fallback, so a panel type that is in neither the 1200 list nor
            // the 1100 list is compared against the 5000 types.
            IList<int> panelTypes = AccountType.AccountTypes5000;

            if (AccountType.AccountTypes1200.Contains(panelTypeId))
            {
                panelTypes = AccountType.AccountTypes1200;
            }
            else if (AccountType.AccountTypes1100.Contains(panelTypeId))
            {
                panelTypes = AccountType.AccountTypes1100;
            }

            foreach (var panelType in panelTypes)
            {
                // Only panel types numerically above the current one are offered, in list order;
                // for example, with current type 5 and a list of 3, 5, 7 and 9, the candidates are
                // 7 and 9.
                if (panelTypeId >= panelType)
                {
                    continue;
                }

                var targetFamilyGenerationAccountVersion = this._familyAccountRelationApi.FindRelation(panelType);

                yield return new AccountVersionMigration
                {
                    TargetAccountLabel = targetFamilyGenerationAccountVersion.GetConfigurationLabel(),
                    TargetPanelTypeId = panelType,
                    SourcePanelTypeId = panelTypeId,
                    ComputeAction = self =>
                    {
                        // The closure captures this iteration's own target relation, because the
                        // variable is declared inside the loop. Nothing is checked until the
                        // caller invokes ComputeAction, so the checker runs lazily and once per
                        // invocation.
                        var computeResult = this._upgradeChecker.CanUpgradeTo(new CanUpgradeRequest
                        {
                            AccountFilePath = GetConfigurationFilePath(configurationName),
                            AccountVersion = currentFamilyGenerationAccountVersion.AccountVersion,
                            PanelTypeId = panelTypeId,
                            TargetAccountVersion = targetFamilyGenerationAccountVersion.AccountVersion
                        });
                        // Migration is allowed when the checker passes or when every reason is a
                        // warning. All() is true on an empty sequence, so an empty reason list
                        // also allows it.
                        self.CanMigrate = computeResult.Result ||
                                          computeResult.Reasons.All(a => a.IsWarning);
                        // Reason and Warning come back null when their group of reasons is empty,
                        // because the compose methods return null on empty input.
                        self.Reason = this.ComposeReason(
                            computeResult.Reasons.Where(a => !a.IsWarning).ToArray());
                        self.Warning = this.ComposeWarning(
                            computeResult.Reasons.Where(a => a.IsWarning).ToArray());
                    }
                };
            }
        }

        /// <summary>
        /// Get convert candidates to 5000 family generation
        /// </summary>
        /// <param name="panelTypeId">Panel type Id of configuration requesting for conversion</param>
        /// <returns>List of convert candidates</returns>
        public IEnumerable<AccountVersionMigration> GetConvertCandidates(int panelTypeId)
        {
            var currentFamilyGenerationAccountVersion = this._familyAccountRelationApi.FindRelation(panelTypeId);
            // The comparison is an exact string match, so every family generation other than
            // "FPA1200" yields nothing.
            if (!currentFamilyGenerationAccountVersion.FamilyGeneration.Equals("FPA1200"))
            {
                yield break;
            }

            // At most one candidate is produced: the first "FPA5000" relation whose account
            // version equals the current one.
            var targetFamilyGenerationAccountVersion = this._domainData.GetAll<FamilyGenerationAccountVersion>().FirstOrDefault(a =>
                a.AccountVersion.Equals(currentFamilyGenerationAccountVersion.AccountVersion) && a.FamilyGeneration.Equals("FPA5000"));

            if (targetFamilyGenerationAccountVersion is null)
            {
                yield break;
            }

            // CanMigrate is set directly and no ComputeAction is given, so the upgrade checker is
            // not run for conversions.
            yield return new AccountVersionMigration
            {
                TargetAccountLabel = targetFamilyGenerationAccountVersion.GetConfigurationLabel(),
                TargetPanelTypeId = targetFamilyGenerationAccountVersion.PifId,
                SourcePanelTypeId = panelTypeId,
                CanMigrate = true
            };
        }

        private static string GetConfigurationFilePath(string configurationName)
        {
            // The folder string is joined with no separator added; for a name "Site" the path is
            // the folder followed by Site\Site.xml.
            return CGlobalSettings.GetDataBaseFolder() + configurationName + "\\" + configurationName + ".xml";
        }

        private string ComposeReason(UpgradeStopReason[] why)
        {
            // A null or empty input gives null rather than a header with no items.
            if (why is null || !why.Any())
            {
                return null;
            }

            var builder = new StringBuilder();
            // AppendLine followed by an Append of NewLine before each item leaves one blank line
            // between the header and the first item, and the result has no trailing newline.
            builder.AppendLine(Localization.Message.UnableToUpgradeTheConfiguration);
            foreach (var item in why)
            {
                builder.Append(Environment.NewLine);
                builder.Append($"{Localization.Message.Node} {item.NetGroup}.{item.NetNode}: {this.GetUpgradeStopReason(item)}");
            }

            return builder.ToString();
        }

        private string ComposeWarning(UpgradeStopReason[] why)
        {
            if (why is null || !why.Any())
            {
                return null;
            }

            StringBuilder builder = new StringBuilder();
            // The layout is the header, a blank line, one line per item, two blank lines, and then
            // the confirmation question.
            _ = builder.AppendLine(Localization.Message.ThereAreSomeWarningsGeneratedThatRequireYourAttention).AppendLine();
            foreach (var item in why)
            {
                _ = builder.AppendLine(
                    $"{Localization.Message.Node} {item.NetGroup}.{item.NetNode}: {this.GetUpgradeStopReason(item)}");
            }

            _ = builder.AppendLine().AppendLine().AppendLine(Localization.Message.AreYouSureYouWantToProceed_);

            return builder.ToString();
        }

        /// <summary>
        /// The get upgrade stop reason.
        /// </summary>
        /// <param name="stopReason">
        /// The stop reason.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        private string GetUpgradeStopReason(UpgradeStopReason stopReason)
        {
            // Each stop reason kind maps to its own localized sentence; any kind not listed falls
            // through to an empty string.
            switch (stopReason.Reason)
            {
                case UpgradeStopReasonEnum.PrinterConnectedToPanel:
                    return string.Format(Localization.Message.XConnectedToPanelControllerDirectly,
                        Localization.Message.Printer);
                case UpgradeStopReasonEnum.DeviceNotSupported:
                    // When no device meta is found, the raw node value is shown instead of the
                    // Ctn.
                    var deviceMeta = this._deviceMetaQuery.GetDeviceMeta(stopReason.Node);
                    var fromVersion = stopReason.GetArgument(UpgradeStopReasonArgument.AccountVersion);
                    // The "from version Y and above" wording is used only when the reason carries
                    // a non-empty account version argument.
                    if (!string.IsNullOrEmpty(fromVersion))
                    {
                        return string.Format(Localization.Message.XisNoLongerSupportedFromAccountVersionYAndAbove,
                            deviceMeta?.Ctn ?? stopReason.Node.Value, fromVersion);
                    }
                    else
                    {
                        return string.Format(Localization.Message.XIsNoLongerSupported,
                            deviceMeta?.Ctn ?? stopReason.Node.Value);
                    }
                case UpgradeStopReasonEnum.VasCredentialSecurityUpgradeAdvisor:
                    return Localization.Message.VASOverIPUsernameAndPasswordWillBeDeleted_MakeSureYouKnowTheUsernameAndPasswordOfTheVoiceAlarmSystem;
                case UpgradeStopReasonEnum.PanelCountryNotSupported:
                    var countryName = stopReason.GetArgument(UpgradeStopReasonArgument.CountryCode);
                    // Australia, Canada and the United States are shown by their localized names;
                    // any other country code is inserted as the raw argument string.
                    if (countryName.Equals(CountryCode.Australia.ToString()))
                    {
                        return string.Format(Localization.Message.ThePanelDoesNotSupportTheCountryXInThisAccountVersion, Localization.Message.Australia);
                    }
                    else if (countryName.Equals(CountryCode.Canada.ToString()))
                    {
                        return string.Format(Localization.Message.ThePanelDoesNotSupportTheCountryXInThisAccountVersion, Localization.Message.Canada);
                    }

                    return string.Format(
                        Localization.Message.ThePanelDoesNotSupportTheCountryXInThisAccountVersion,
                        countryName.Equals(CountryCode.UnitedStatesOfAmerica.ToString()) ? Localization.Message.UnitedStatesOfAmerica : countryName);

                case UpgradeStopReasonEnum.TransmissionDeviceNotSupported:
                    // The inner format builds the slot label and the translated transmission
                    // device name, and the outer format wraps that in the "no longer supported"
                    // sentence.
                    return string.Format(Localization.Message.XIsNoLongerSupported, string.Format(Localization.Message.XSelectedTransmissionDeviceY,
                        Localization.Message.ENO_0000_B + " (" + stopReason.GetArgument(UpgradeStopReasonArgument.SlotNumber) + ")",
                        this._translation.GetString(stopReason.GetArgument(UpgradeStopReasonArgument.TransmissionDevice))));

                case UpgradeStopReasonEnum.TransmissionDevice12SupplyVoltageNotSupported:
                    return string.Format(Localization.Message.XIsNoLongerSupported, string.Format(Localization.Message.X12VOptionOfSelectedTransmissionDeviceY,
                        Localization.Message.ENO_0000_B + " (" + stopReason.GetArgument(UpgradeStopReasonArgument.SlotNumber) + ")",
                        this._translation.GetString(stopReason.GetArgument(UpgradeStopReasonArgument.TransmissionDevice))));

                case UpgradeStopReasonEnum.SecurityItemNotSupported:
                    var deviceMeta1 = this._deviceMetaQuery.GetDeviceMeta(stopReason.Node);
                    // The logical address is SiNumber.SubNumber, with 0 used when the sub number
                    // is missing or empty; for example, SiNumber 12 without a sub number gives
                    // "12.0".
                    var logicalAddress = $"{stopReason.GetArgument(UpgradeStopReasonArgument.SiNumber)}.{(string.IsNullOrEmpty(stopReason.GetArgument(UpgradeStopReasonArgument.SubNumber)) ? "0" : stopReason.GetArgument(UpgradeStopReasonArgument.SubNumber))}";
                    return $"{string.Format(Localization.Message.XConfiguredAsYIsNoLongerSupported, deviceMeta1?.Ctn ?? stopReason.Node.Value, this._translation.GetString(stopReason.GetArgument(UpgradeStopReasonArgument.SecurityItem)))} ({Localization.Message.LogicalAddress} {logicalAddress})";

                case UpgradeStopReasonEnum.OnlyPoweredViaRailPower:
                    var deviceMeta2 = this._deviceMetaQuery.GetDeviceMeta(stopReason.Node);
                    // Two sentences are produced, the rail power restriction followed by the
                    // manual update request, and the slot number is appended in parentheses.
                    return $"{string.Format(Localization.Message.XCanOnlyBePoweredViaRailPower, deviceMeta2?.Ctn ?? stopReason.Node.Value)}. " +
                           $"{Localization.Message.PleaseManuallyUpdateConfigurationBeforeUpgrading} ({Localization.Message.Slot} {stopReason.GetArgument(UpgradeStopReasonArgument.SlotNumber)})";
            }

            return string.Empty;
        }
    }
}
