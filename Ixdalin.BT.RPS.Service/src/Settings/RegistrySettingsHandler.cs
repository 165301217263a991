/*
 * Looks up a System-level setting in the local-machine registry. It scans each subkey under a
 * fixed key for a value named after the setting. The first non-null value, in the order
 * GetSubKeyNames returns the subkeys, becomes the answer; otherwise the request goes to the base
 * Handle.
 */
namespace Ixdalin.BT.RPS.Service.Settings;

using System;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using Microsoft.Win32;

[RegisterAs(typeof(ISettingGetHandler))]
internal class RegistrySettingsHandler : HandlerPriority<SettingGetRequest>, ISettingGetHandler
{
    private const string RegistryKey = @"SOFTWARE\Ixdalin\FSP_5000_RPS";

    public override int Priority => 1;

    public override void Handle(SettingGetRequest request)
    {
        if (!request.Level.HasFlag(SettingLevel.System))
        {
            base.Handle(request);
            return;
        }

        // A missing key gives null, which the loop below turns into zero iterations and a
        // fall-through to the base Handle.
        var key = Registry.LocalMachine.OpenSubKey(RegistryKey);
        foreach (var subKeyName in key?.GetSubKeyNames() ?? Array.Empty<string>())
        {
            // Only values one level below the fixed key are examined; deeper subkeys are not
            // searched.
            var value = key!.OpenSubKey(subKeyName)?.GetValue(request.Name.Value);
            if (value != null)
            {
                request.RequestedValue = new Setting(request.Name) { Value = value };
                return;
            }
        }

        base.Handle(request);
    }
}
