/*
 * Normalizes raw XML text, treating null or the literal text "null" in any casing as missing, and
 * parses integers on top of that.
 */
namespace BRATEZA.PanelConfig.Common.PanelConfiguration;

using System;

public static class XmlDataHelper
{
    public static string ReadXmlValue(
         string rawXmlValue,
         string defaultEmptyValue = null)
    {
        if (rawXmlValue == null ||
            string.Equals(
                 rawXmlValue,
                 "null",
                 StringComparison.InvariantCultureIgnoreCase))
        {
            return defaultEmptyValue;
        }

        return rawXmlValue;
    }

    public static int ReadXmlInteger(
         string rawXmlValue,
         int defaultEmptyValue = 0)
    {
        var stringValue = ReadXmlValue(rawXmlValue);
        // Missing text and unparsable text such as "12a" both return defaultEmptyValue.
        return stringValue != null && (int.TryParse(stringValue, out var value))
            ? value
            : defaultEmptyValue;
    }
}
