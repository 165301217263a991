using Ixdalin.ST.RPS.CrossCutting;

namespace BRATEZA.PanelConfig.Common.Domain;

/// <summary>
/// Countries a rule depends on, by the code a configuration stores in the panel's country property
/// (upper-case ISO 3166, as CountrySaveNames of 021).
/// </summary>
public sealed class CountryCode : EnumerationString
{
    private CountryCode(string name)
        : base(name)
    {
    }

    public static readonly CountryCode Australia = new CountryCode("AU");

    public static readonly CountryCode Austria = new CountryCode("AT");

    public static readonly CountryCode Canada = new CountryCode("CA");

    public static readonly CountryCode UnitedStatesOfAmerica = new CountryCode("US");
}
