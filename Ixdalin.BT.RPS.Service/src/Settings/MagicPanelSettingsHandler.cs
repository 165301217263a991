/*
 * Answers System-level setting reads from a key=value options file under the installation
 * directory. On first use it parses the file into a dictionary, translating known file keys to
 * setting names. Later requests are served from that dictionary, so it is read once per handler
 * instance. Names with no entry are passed on through the base Handle.
 */
namespace Ixdalin.BT.RPS.Service.Settings;

using System;
using System.Collections.Generic;
using System.IO;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Domain;

[RegisterAs(typeof(ISettingGetHandler))]
internal class MagicPanelSettingsHandler : HandlerPriority<SettingGetRequest>, ISettingGetHandler
{
    private readonly ILogger _logger;
    private readonly IAppConfiguration _appConfiguration;
    /// <summary>
    /// Stays null until the first System-level request. After LoadSettings it is never null again,
    /// even if reading failed.
    /// </summary>
    private Dictionary<SettingName, object>? _settings;
    /// <summary>
    /// Maps file keys to setting names. A key not listed here becomes a SettingName built from the
    /// raw key text.
    /// </summary>
    private readonly Dictionary<string, SettingName> _magicPanelSettingKeysMapper = new()
    {
        { "IP_P2P_DESTINATION_ADDRESS", SettingName.EffiLinkIpAddress },
        { "IP_P2P_PORTNO", SettingName.EffiLinkPortNumber },
        { "ON_DOWNLOAD_CC", SettingName.PerformConsistencyOnDownloadConfiguration },
        { "ON_SAVE_CC", SettingName.PerformConsistencyCheckOnSaveConfiguration },
        { "ASK_CC_QUESTION", SettingName.PerformConsistencyCheckConfirmationMessageBeforeSaveOrDownloadConfiguration },
        { "DYNAMIC_ADDRESS_VALIDATION", SettingName.DynamicAddressValidation },
        { "COMPORTS_TO_CHECK", SettingName.NumberOfComPortsToCheck },
        { "LSNCurrentIndicator", SettingName.LsnMaxCurrentLimitExceededColor },
        { "NodeNotPresent", SettingName.NodeNotPresentInSourceColor },
        { "NodeAtDifferentIndex", SettingName.NodePresentAtDifferentLocation },
        { "PropertyMismatch", SettingName.PropertyMismatchIndicatorColor },
        { "TTapIndicator", SettingName.TtapIndicationColor },
        { "OEM_LOGO_FILE_NAME", SettingName.SupportInformationLogoPath },
        { "USE_LOGO_CHECK", SettingName.UseSupportInformationLogo },
        { "OVERRIDE_ADDRESS", SettingName.OverrideAddressChange }
    };

    public MagicPanelSettingsHandler(ILogger logger, IAppConfiguration appConfiguration)
    {
        _logger = logger;
        _appConfiguration = appConfiguration;
    }

    public override int Priority => 2;

    private string FilePath => Path.Combine(_appConfiguration.InstallationDirectory(), "RAMV", "MagicPanelOptions.opt");

    public override void Handle(SettingGetRequest request)
    {
        if (!request.Level.HasFlag(SettingLevel.System))
        {
            base.Handle(request);
            return;
        }

        // Loading happens once. A file created or changed afterwards is not picked up by this
        // instance.
        if (_settings == null)
        {
            LoadSettings();
        }

        object? value = _settings!.ContainsKey(request.Name) ? _settings[request.Name] : null;
        if (value == null)
        {
            base.Handle(request);
            return;
        }

        // For these two names only the part after the first slash is kept when a slash is present.
        // For example, "A" gives "A", "A/B" gives "B" and "A/B/C" gives "B".
        if (request.Name == SettingName.EffiLinkIpAddress || request.Name == SettingName.EffiLinkPortNumber)
        {
            var address = value.ToString()!.Split('/');
            value = address.Length == 1 ? address[0] : address[1];
        }

        request.RequestedValue = new Setting(request.Name) { Value = value };
    }

    private void LoadSettings()
    {
        // Assigned before the read so that a failure still leaves an empty, or partly filled,
        // dictionary.
        _settings = new Dictionary<SettingName, object>();
        try
        {
            var lines = File.ReadAllLines(FilePath);
            foreach (var l in lines)
            {
                // Splitting on every '=' means a line "K=a=b" stores only "a" for K.
                var splitEqual = l.Split('=');
                // A line without '=' is skipped.
                if (splitEqual.Length < 2)
                {
                    continue;
                }

                var key = _magicPanelSettingKeysMapper.ContainsKey(splitEqual[0]) ? _magicPanelSettingKeysMapper[splitEqual[0]] : new SettingName(splitEqual[0]);
                // Values stay strings except exact uppercase YES and NO, which become booleans;
                // "yes" stays a string.
                object value = splitEqual[1];

                if ("YES".Equals(value))
                {
                    value = true;
                }

                if ("NO".Equals(value))
                {
                    value = false;
                }

                // A duplicate key keeps its first value.
                if (!_settings.ContainsKey(key))
                {
                    _settings.Add(key, value);
                }
            }
        }
        catch (Exception exception)
        {
            // A read or parse failure is logged and swallowed. Entries added before it are kept
            // and the file is not retried.
            exception.WithLog(_logger);
        }
    }
}
