/*
 * Defines the key type for settings: a struct that wraps one string and compares it ordinally,
 * with well-known names exposed as static properties. The JSON stores and the get handlers use it
 * as a dictionary key, so Equals and GetHashCode must agree on the same Value. The implicit string
 * conversion and the public constructor let keys outside the fixed list be built as needed, as the
 * options-file reader does for unmapped keys.
 */
namespace Ixdalin.BT.RPS.Service.Settings;

using System;

/// <summary>
/// Setting key compared ordinally, so "a" and "A" differ.
/// </summary>
public struct SettingName : IEquatable<SettingName>, IEquatable<string>
{
    /// <summary>
    /// Ordinal compares characters one by one with no culture rules or case folding, so "ProxyPort"
    /// and "proxyport" are different keys.
    /// </summary>
    private const StringComparison Comparison = StringComparison.Ordinal;

    /// <summary>
    /// For any instance built through the constructor this is never null; only default(SettingName)
    /// leaves it null.
    /// </summary>
    public readonly string Value;

    public SettingName(string name)
    {
        // Null becomes empty, but a default(SettingName) still has a null Value.
        Value = name ?? string.Empty;
    }

    /// <summary>
    /// Two default instances are equal because both Values are null, but a default instance and new
    /// SettingName("") are not, since null and empty differ.
    /// </summary>
    public bool Equals(SettingName other)
    {
        return string.Equals(Value, other.Value, Comparison);
    }

    /// <summary>
    /// A null argument is always false, even for a default instance whose own Value is null.
    /// </summary>
    public bool Equals(string? other)
    {
        return other != null && string.Equals(Value, other, Comparison);
    }

    /// <summary>
    /// Each static name is built once and returns the same value on every read; each one's text
    /// matches its property name.
    /// </summary>
    public static SettingName EffiLinkIpAddress { get; } = new("EffiLinkIpAddress");

    public static SettingName EffiLinkPortNumber { get; } = new("EffiLinkPortNumber");

    public static SettingName EnableToolTipInConfigurationTree { get; } = new("EnableToolTipInConfigurationTree");

    public static SettingName PerformConsistencyOnDownloadConfiguration { get; } = new("PerformConsistencyOnDownloadConfiguration");

    public static SettingName PerformConsistencyCheckOnSaveConfiguration { get; } = new("PerformConsistencyCheckOnSaveConfiguration");

    public static SettingName PerformConsistencyCheckConfirmationMessageBeforeSaveOrDownloadConfiguration { get; } = new("PerformConsistencyCheckConfirmationMessageBeforeSaveOrDownloadConfiguration");

    public static SettingName DynamicAddressValidation { get; } = new("DynamicAddressValidation");

    public static SettingName NumberOfComPortsToCheck { get; } = new("NumberOfComPortsToCheck");

    public static SettingName LsnMaxCurrentLimitExceededColor { get; } = new("LsnMaxCurrentLimitExceededColor");

    public static SettingName NodeNotPresentInSourceColor { get; } = new("NodeNotPresentInSourceColor");

    public static SettingName NodePresentAtDifferentLocation { get; } = new("NodePresentAtDifferentLocation");

    public static SettingName PropertyMismatchIndicatorColor { get; } = new("PropertyMismatchIndicatorColor");

    public static SettingName TtapIndicationColor { get; } = new("TtapIndicationColor");

    public static SettingName UseSupportInformationLogo { get; } = new("UseSupportInformationLogo");

    public static SettingName SupportInformationLogoPath { get; } = new("SupportInformationLogoPath");

    public static SettingName OverrideAddressChange { get; } = new("OverrideAddressChange");

    public static SettingName ShowHintsInConsistencyCheck { get; } = new("ShowHintsInConsistencyCheck");

    // Names the settings dialog, the remote service context and the defaults of 015 read.
    public static SettingName UseProxySettings { get; } = new("UseProxySettings");

    public static SettingName ProxyAddress { get; } = new("ProxyAddress");

    public static SettingName ProxyPort { get; } = new("ProxyPort");

    public static SettingName ProxyRequiresAuthentication { get; } = new("ProxyRequiresAuthentication");

    public static SettingName ProxyUserName { get; } = new("ProxyUserName");

    public static SettingName ProxyPassword { get; } = new("ProxyPassword");

    public static SettingName EffiLinkPassword { get; } = new("EffiLinkPassword");

    public static SettingName RemotePortalEmail { get; } = new("RemotePortalEmail");

    public static SettingName RemotePortalPassword { get; } = new("RemotePortalPassword");

    public static SettingName FseToken { get; } = new("FseToken");

    public static SettingName CbsCertificatePath { get; } = new("CbsCertificatePath");

    public static SettingName IeCertificatePath { get; } = new("IeCertificatePath");

    public static SettingName Fse_ConnectUri { get; } = new("Fse_ConnectUri");

    public static SettingName RemoteServices_ConnectUri { get; } = new("RemoteServices_ConnectUri");

    /// <summary>
    /// Delegates to Equals(SettingName), so == is ordinal and case-sensitive as well.
    /// </summary>
    public static bool operator ==(SettingName right, SettingName left)
    {
        return right.Equals(left);
    }

    public static bool operator !=(SettingName right, SettingName left)
    {
        return !right.Equals(left);
    }

    /// <summary>
    /// Lets plain strings serve as keys, as in the JSON dictionaries.
    /// </summary>
    public static implicit operator SettingName(string name)
    {
        // A null string converts to a name with an empty Value, just like the constructor does.
        return new SettingName(name);
    }

    /// <summary>
    /// Only a boxed SettingName can match here; a plain string passed as object gives false, even
    /// though Equals(string) would accept the same text.
    /// </summary>
    public override bool Equals(object? obj)
    {
        if (obj == null)
        {
            return false;
        }

        return obj is SettingName settingName && Equals(settingName);
    }

    public override int GetHashCode()
    {
        // Hashing uses the Value, matching the ordinal equality; it throws for
        // default(SettingName).
        return Value.GetHashCode();
    }

    /// <summary>
    /// Gives the raw Value, so a default instance returns null rather than an empty string.
    /// </summary>
    public override string ToString()
    {
        return Value;
    }
}
