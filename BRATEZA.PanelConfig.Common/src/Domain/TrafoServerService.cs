using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Trafo;
using Ixdalin.BT.RPS.Service.Trafo;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using TrafoSvrLib;

namespace BRATEZA.PanelConfig.Common.Domain
{
    [RegisterAs(typeof(ITrafoServer))]
    public class TrafoServerService : ITrafoServer
    {
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IOfferAllCompatibleTrafosFeatureFlag _offerAllCompatibleTrafosFeatureFlag;

        private readonly ILogger _logger;
        private readonly IEnumerable<ITransformToBinaryHandler> _transformBinaryHandlers;
        private readonly Version _versionZero = new Version(0, 0, 0, 0);

        public TrafoServerService(IDomainContextProvider domainContextProvider,
            IOfferAllCompatibleTrafosFeatureFlag offerAllCompatibleTrafosFeatureFlag,
            ILogger logger, IEnumerable<ITransformToBinaryHandler> transformBinaryHandlers)
        {
            _domainContextProvider = domainContextProvider;
            _offerAllCompatibleTrafosFeatureFlag = offerAllCompatibleTrafosFeatureFlag;
            _logger = logger;
            _transformBinaryHandlers = transformBinaryHandlers;
        }

        public TrafoInfo[] Enumerate()
        {
            // Configuration version 0 turns off configuration-version filtering.
            return Enumerate(0);
        }

        public TrafoInfo[] Enumerate(uint configurationVersion)
        {
            var transformer = new TransformClass();
            // The COM transformer scans for installed trafo DLLs. Any status other than OK is
            // logged, and an empty array is returned.
            var status = transformer.FindTrafoDLLs();

            if (status == ReturnStatus.OK)
            {
                // A LinkedList is used because the filters need a mutable ICollection to remove
                // from.
                var trafos = new LinkedList<TrafoInfo>();

                for (var i = 0; i < transformer.numDlls; i++)
                {
                    trafos.AddLast(ToTrafoInfo(transformer.GetDllInfo(i)));
                }

                return GetCompatibleTrafos(trafos, configurationVersion);
            }

            _logger.Error($"Failed to find trafo dlls: {status:G}");
            return new TrafoInfo[] { };
        }

        /// <summary>
        /// Runs the registered handlers on the configuration (sanitizing it), then the conversion with the trafo of
        /// the settings' index; the result (its description is the job log's path) goes to the success or failure action.
        /// </summary>
        public void TransformXmlToBinary(TransformToBinarySettings settings, Action<TransformResult> successAction = null, Action<TransformResult> failureAction = null, Action<TransformResult> processingAction = null)
        {
            foreach (var handler in _transformBinaryHandlers)
            {
                handler.Transform(settings, settings.XmlPath);
            }

            var transformer = new TransformClass();
            var status = transformer.FindTrafoDLLs();
            if (status == ReturnStatus.OK)
            {
                status = transformer.TransformToBinary(settings.TrafoIndex, settings.XmlPath, settings.DestinationPath,
                    settings.TransformMode == TransformToBinaryMode.LocalConfig, settings.NetGroup, settings.NetNode);
            }

            var result = transformer.GetResult();
            var transformResult = new TransformResult
            {
                Status = status == ReturnStatus.OK ? TransformStatus.Success : TransformStatus.Failure,
                Operation = TransformOperation.TransformToBinary,
                Message = result.message,
                Description = result.description,
                LogPath = result.description,
                CountErrors = status == ReturnStatus.OK ? 0 : 1
            };
            _logger.Info($"Transform to binary of `{settings.XmlPath}`: {status:G} {result.message}");
            (status == ReturnStatus.OK ? successAction : failureAction)?.Invoke(transformResult);
        }

        public TrafoInfo FindSuitable()
        {
            return FindSuitable(0);
        }

        public TrafoInfo FindSuitable(uint configurationVersion)
        {
            var trafoInfos = Enumerate(configurationVersion);
            // Falls back to the first entry when none is flagged. This returns null when no trafo
            // is compatible.
            var bestMatch = trafoInfos.FirstOrDefault(a => a.IsBestMatch) ??
                            trafoInfos.FirstOrDefault();

            if (bestMatch != null)
            {
                _logger.Info($"Offering best matching trafo `{bestMatch}` for account {_domainContextProvider.GetDomainContext().AccountVersion}");
            }

            return bestMatch;
        }

        /// <summary>
        /// account version (trafo major.minor.build) 0.1.123 => trafo version 0.1.123.x
        /// within same account (major.minor) try to find lower or equal version (if matching exact)
        /// Set best matching trafo info and return
        /// </summary>
        /// <param name="trafoInfos"></param>
        /// <param name="configurationVersion"></param>
        /// <returns></returns>
        internal TrafoInfo[] GetCompatibleTrafos(ICollection<TrafoInfo> trafoInfos, uint configurationVersion)
        {
            var domainContext = _domainContextProvider.GetDomainContext();

            // Both filters remove items from trafoInfos itself, so the caller's collection is
            // changed too.
            FilterByConfigurationVersion(trafoInfos, configurationVersion);
            FilterBySchemaVersion(trafoInfos, domainContext.SchemaVersion);

            // With zero or one candidate left there is nothing to rank. A single survivor is the
            // best match whatever its version, and an empty collection gives an empty array.
            if (trafoInfos.Count <= 1)
            {
                return trafoInfos.Select(a =>
                {
                    a.IsBestMatch = true;
                    return a;
                }).ToArray();
            }

            var accountVersion = domainContext.AccountVersion;
            
            // Accounts on Version2Iteration14 are matched as Version2Iteration15. The log lines
            // still report the account's own version.
            if (accountVersion.Equals(AccountVersion.Version2Iteration14))
            {
                accountVersion = AccountVersion.Version2Iteration15;
            }
           
            // Among trafos whose rebased version equals the account version, the highest full
            // version wins.
            var bestMatch = trafoInfos.Where(a => a.Version.Rebase(2).IsEqualTo(accountVersion.VersionNumber)).
                OrderByDescending(a => a.Version).
                FirstOrDefault();

            if (bestMatch != null)
            {
                bestMatch.IsBestMatch = true;

                // With the flag off, only the best match is offered. With it on, or when no best
                // match exists, all compatible trafos are returned, ordered by distance.
                if (!_offerAllCompatibleTrafosFeatureFlag.IsFeatureEnabled)
                {
                    _logger.Info(
                        $"Offering best matching trafo `{bestMatch}` for account {domainContext.AccountVersion}");
                    return new[]
                    {
                        bestMatch
                    };
                }
            }
            else
            {
                _logger.Warn(   $"Could not find best matching trafo for account {domainContext.AccountVersion}");
            }

            return trafoInfos
                .Where(a => a.Version.Rebase(2).IsLessThanOrEqualTo(accountVersion.VersionNumber))
                .OrderBy(a => Distance(accountVersion.VersionNumber, a.Version.Rebase(3)))
                .ToArray();
        }

        internal void FilterBySchemaVersion(ICollection<TrafoInfo> trafoInfos, Version schemaVersion)
        {
            // Keeps only trafos whose schema version equals the account's schema version.
            foreach (var trafoInfo in trafoInfos.Where(a => !schemaVersion.IsEqualTo(a.SchemaVersion)).ToArray())
            {
                trafoInfos.Remove(trafoInfo);
            }
        }

        /// <summary>
        /// Filter trafos by configuration version. TRAFO DLL's which were released with a
        /// configuration version N support panel configurations up to corresponding
        /// version. For example:
        /// - TRAFO with configurations version 0 can transform configrations with version 0
        /// - TRAFO with configurations version 1 can transform configrations with versions 0 and 1
        /// - TRAFO with configurations version 2 can transform configrations with versions 0, 1 and 2
        /// </summary>
        internal void FilterByConfigurationVersion(ICollection<TrafoInfo> trafoInfos, uint configurationVersion)
        {
            // Version 0 means "any", and the collection is left unfiltered. Otherwise only trafos
            // whose ConfigurationVersion is at least the requested version stay.
            if (configurationVersion <= 0)
            {
                return;
            }

            // Enumerating into an array first allows removing from the collection inside the loop.
            foreach (var trafoInfo in trafoInfos.Where(a => a.ConfigurationVersion < configurationVersion).ToArray())
            {
                trafoInfos.Remove(trafoInfo);
            }
        }

        internal long Distance(Version a, Version b)
        {
            return LongFromVersion(a) - LongFromVersion(b);
        }

        /// <summary>
        /// Convert a version number to a long number
        /// </summary>
        /// <param name="version">a 4 int pieces version number ('*.*.*.*')
        /// as it is expressed in naming a DLL
        /// </param>
        /// <returns>a long number that has the same total sort order as
        /// the version number
        /// </returns>
        internal static long LongFromVersion(Version version)
        {
            // Packs each of the four parts into 16 bits, Major highest, so comparing the longs
            // orders versions like comparing them part by part. An undefined part (-1, e.g. Build
            // or Revision in "1.2") counts as 0. Parts above 65535 keep only their low 16 bits and
            // can sort wrongly.
            return (
                       (long)(version.Major > (-1) ? version.Major & 0xFFFF : 0) << 48) +
                   ((long)(version.Minor > (-1) ? version.Minor & 0xFFFF : 0) << 32) +
                   ((long)(version.Build > (-1) ? version.Build & 0xFFFF : 0) << 16) +
                   (version.Revision > (-1) ? version.Revision & 0xFFFF : 0);
        }

        internal Version VersionOrZero(string versionString)
        {
            Version result;

            if (!Version.TryParse(versionString, out result))
            {
                return _versionZero;
            }

            return result;
        }

        internal TrafoInfo ToTrafoInfo(TrafoDllInfo dllInfo)
        {
            return new TrafoInfo(
                dllInfo.index,
                dllInfo.filename,
                dllInfo.path,
                VersionOrZero(dllInfo.version),
                VersionOrZero(dllInfo.schemaVersion),
                dllInfo.cfgVersion,
                dllInfo.ifVersion,
                dllInfo.filedate);
        }
    }
}
