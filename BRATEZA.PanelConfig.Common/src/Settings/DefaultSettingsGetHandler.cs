/*
 * Supplies built-in fallback values for system-level settings, both as a step in the setting-get
 * handler chain and through IDefaultSettings.Get. The handler fills a request only when no earlier
 * step has set a value and the requested level includes System, then hands the request to the base
 * implementation. Defaults come from a fixed array plus two certificate paths, merged into a
 * dictionary on the first lookup and reused afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixdalin.BT.RPS.Service.Settings;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace BRATEZA.PanelConfig.Common.Settings
{
    [RegisterAs(typeof(ISettingGetHandler), typeof(IDefaultSettings))]
    internal sealed class DefaultSettingsGetHandler : HandlerPriority<SettingGetRequest>, ISettingGetHandler,
        IDefaultSettings
    {
        /// <summary>
        /// int.MinValue is the lowest priority an int can express, so no other handler can rank
        /// below this one.
        /// </summary>
        public override int Priority => int.MinValue;

        public override void Handle(SettingGetRequest request)
        {
            // A value already present is never overwritten, and requests whose level lacks the
            // System flag are passed on untouched.
            if (request.RequestedValue.HasValue || !request.Level.HasFlag(SettingLevel.System))
            {
                base.Handle(request);
                return;
            }
            // Get does not return null here: an unknown name yields a Setting with a null value,
            // and that is still assigned.
            request.RequestedValue = Get(request.Name);
            base.Handle(request);
        }

        /// <summary>
        /// Each name may appear only once, since ToDictionary throws on duplicate keys. The colour
        /// entries use unchecked casts because their hex literals exceed int.MaxValue, so the bit
        /// pattern is kept and the stored int is negative.
        /// </summary>
        private readonly Setting[] _defaults =
        {
            new(SettingName.EffiLinkIpAddress, "192.168.0.57", SettingLevel.System),
            new(SettingName.EffiLinkPortNumber, 25200, SettingLevel.System),
            new(SettingName.EnableToolTipInConfigurationTree, true, SettingLevel.System),
            new(SettingName.PerformConsistencyCheckOnSaveConfiguration, true, SettingLevel.System),
            new(SettingName.PerformConsistencyOnDownloadConfiguration, true, SettingLevel.System),
            new(SettingName.PerformConsistencyCheckConfirmationMessageBeforeSaveOrDownloadConfiguration, false, SettingLevel.System),
            new(SettingName.NumberOfComPortsToCheck, 15, SettingLevel.System),
            new(SettingName.DynamicAddressValidation, false, SettingLevel.System),
            new(SettingName.OverrideAddressChange, false, SettingLevel.System),
            new(SettingName.LsnMaxCurrentLimitExceededColor, unchecked((int)0XFFFF0000), SettingLevel.System),
            new(SettingName.NodeNotPresentInSourceColor, unchecked((int)0XFF90EE90), SettingLevel.System),
            new(SettingName.ProxyRequiresAuthentication, false, SettingLevel.System),
            new(SettingName.PropertyMismatchIndicatorColor, unchecked((int)0XFFFF6347), SettingLevel.System),
            new(SettingName.TtapIndicationColor, unchecked((int)0XFF0000FF), SettingLevel.System),
            new(SettingName.NodePresentAtDifferentLocation, unchecked((int)0XFFAFEEEE), SettingLevel.System),
            new(SettingName.UseProxySettings, false, SettingLevel.System),
            new(SettingName.ShowHintsInConsistencyCheck, false, SettingLevel.System),
            new(SettingName.Fse_ConnectUri, new Uri("tcp://fse-connector.example:443"), SettingLevel.System),
            new(SettingName.RemoteServices_ConnectUri, new Uri("tcp://remote-services.example:443"), SettingLevel.System),
        };

        public Setting Get(SettingName name)
        {
            if (_defaultSettingsMap == null)
            {
                // The certificate paths are added here rather than in the array, so they are
                // computed from CertificateDirectory() on the first call and then fixed; Add
                // throws if either name is also in _defaults.
                _defaultSettingsMap = _defaults.ToDictionary(setting => setting.Name, setting => setting);
                _defaultSettingsMap.Add(SettingName.CbsCertificatePath, new Setting(SettingName.CbsCertificatePath,
                    Path.Combine(AppConfiguration.Instance.CertificateDirectory(), "P2P-RPS-CBS.crt"), SettingLevel.System));
                _defaultSettingsMap.Add(SettingName.IeCertificatePath, new Setting(SettingName.IeCertificatePath,
                    Path.Combine(AppConfiguration.Instance.CertificateDirectory(), "P2P-RPS-IE.crt"), SettingLevel.System));
            }
            if (!_defaultSettingsMap.TryGetValue(name, out Setting setting))
            {
                return new Setting(name, null);
            }
            return setting;
        }

        /// <summary>
        /// Stays null until the first Get call builds it.
        /// </summary>
        private Dictionary<SettingName, Setting> _defaultSettingsMap;
    }
}
