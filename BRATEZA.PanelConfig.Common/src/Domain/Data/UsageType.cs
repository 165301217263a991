/*
 * Wraps a usage-type code string in a value type that compares and hashes case-insensitively, so
 * codes in any casing match the predefined instances. Strings convert implicitly, and both Equals
 * overloads share one ordinal ignore-case comparison.
 */
using System;

namespace BRATEZA.PanelConfig.Common.Domain.Data;

public struct UsageType : IEquatable<UsageType>, IEquatable<string>
{
    public string Value { get; }

    public UsageType(string value)
    {
        // A null input becomes empty, but default(UsageType) skips this constructor and keeps a
        // null Value, which GetHashCode guards against.
        Value = value ?? String.Empty;
    }

    public bool Equals(UsageType other) => Equals(other.Value);

    /// <summary>
    /// For example "mp_ut_fire" equals Fire, while None (empty) does not equal a null string.
    /// </summary>
    public bool Equals(string other) => String.Equals(Value, other, StringComparison.OrdinalIgnoreCase);

    public static bool      operator  ==(UsageType left, UsageType right) => left.Equals(right);
    public static bool      operator  !=(UsageType left, UsageType right) => !left.Equals(right);
    public static implicit  operator  UsageType (string        value)     => new (value);


    public override bool Equals(object obj)
    {
        if (obj is null) return false;
        return obj is UsageType other && Equals(other);
    }

    /// <summary>
    /// Uses the same comparer as Equals, so values differing only in casing hash alike.
    /// </summary>
    public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Value ?? String.Empty);

    public override string ToString() => Value;


    /// <summary>
    /// No usage type selected (an empty code).
    /// </summary>
    public static UsageType None               = new (string.Empty);
    public static UsageType InfoAlarm          = new ("MP_UT_INFO_ALARM");
    public static UsageType InputNormalTrouble = new ("MP_UT_INPUT_NORMAL_TROUBLE");
    public static UsageType InputOnOff         = new ("MP_UT_INPUT_ON_OFF");
    public static UsageType Evacuation         = new ("MP_UT_EVACUATION");
    public static UsageType Fire               = new ("MP_UT_FIRE");
    public static UsageType FireIntern         = new ("MP_UT_FIRE_INT");
    public static UsageType Heat               = new ("MP_UT_HEAT");
    public static UsageType MultiCriterion     = new ("MP_UT_MULTI_CRITERION");
    public static UsageType Smoke              = new ("MP_UT_SMOKE");
    public static UsageType Supervisory        = new ("MP_UT_SUPERVISORY");
    public static UsageType Trouble            = new ("MP_UT_TROUBLE");
    /// <summary>
    /// A dash, so Unused stays distinct from None.
    /// </summary>
    public static UsageType Unused             = new ("-");
    public static UsageType WaterFlow          = new ("MP_UT_WATER");
}
