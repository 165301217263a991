/*
 * Holds one named setting value with a level, plus conversions that fall back to 0 or false when
 * the value's text does not parse.
 */
namespace Ixdalin.BT.RPS.Service.Settings;

public struct Setting
{
    public Setting(SettingName name)
    {
        Name = name;
        Value = null;
        // Level defaults to User here and in the other constructor.
        Level = SettingLevel.User;
    }

    public Setting(SettingName name, object? value, SettingLevel level = SettingLevel.User)
    {
        Name = name;
        Value = value;
        Level = level;
    }

    public SettingName Name { get; }

    public SettingLevel Level { get; }

    public object? Value { get; set; }

    /// <summary>
    /// Value must be non-null. The text is parsed as a long, so "42" gives 42 while "abc" or "4.5"
    /// give 0.
    /// </summary>
    public long ToInteger()
    {
        if (!long.TryParse(Value!.ToString(), out long result))
        {
            return 0;
        }

        return result;
    }

    public override string ToString()
    {
        return Value?.ToString() ?? string.Empty;
    }

    /// <summary>
    /// Parses the value's text case-insensitively, so "True" and "false" work. The text "YES" gives
    /// false, while a boolean true from the options file gives true.
    /// </summary>
    public bool ToBoolean()
    {
        if (!bool.TryParse(Value!.ToString(), out bool result))
        {
            return false;
        }

        return result;
    }
}
