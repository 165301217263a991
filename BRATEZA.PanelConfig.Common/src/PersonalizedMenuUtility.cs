using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Ixdalin.BT.RPS.Domain;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Utility for handling personalized menu actions.
    /// </summary>
    public static class PersonalizedMenuUtility
    {
        /// <summary>
        /// Fetches the resource stream from dll.
        /// </summary>
        /// <param name="embeddedResourceFileName">Name of the embedded resource file.</param>
        /// <returns></returns>
        public static Stream FetchResourceStreamFromDll(string embeddedResourceFileName)
        {
            // Returns null when no manifest resource name ends with the requested file name.
            Stream stream = null;
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            string[] arrayOfResourceNames = executingAssembly.GetManifestResourceNames();
            if (arrayOfResourceNames != null && arrayOfResourceNames.Length > 0)
            {
                // The match ignores case and only checks the name's ending, because manifest names
                // start with the namespace; e.g. "X.Y.PersonalizedMenuComboBoxStates.xml" matches
                // "PersonalizedMenuComboBoxStates.xml".
                var filenames = from aResourceName in arrayOfResourceNames
                                where aResourceName.EndsWith(embeddedResourceFileName, StringComparison.OrdinalIgnoreCase)
                                select aResourceName;
                // When several names end the same way, the first one in manifest order is used.
                string fetchedResourceName = filenames.FirstOrDefault();
                if (!string.IsNullOrEmpty(fetchedResourceName))
                {
                    // The caller owns the returned stream and must dispose it.
                    stream = executingAssembly.GetManifestResourceStream(fetchedResourceName);
                }
            }
            return stream;
        }

        /// <summary>
        /// Gets the translated text for resource identifier.
        /// </summary>
        /// <param name="enumList">The enum list.</param>
        /// <param name="resourceId">The resource identifier.</param>
        /// <returns></returns>
        public static string GetTranslatedTextForResourceId(ISiTypeTranslator enumList, string resourceId)
        {
            string translatedString = string.Empty;
            // The assignment inside the condition runs only when the translator and the id are
            // both present. The "NOT_FOUND" marker from the translator is returned as an empty
            // string.
            if (enumList != null && !(string.IsNullOrEmpty(resourceId)) &&
                (translatedString = enumList.GetDisplayValue(resourceId)) != @"NOT_FOUND")
            {
                return translatedString;
            }
            return string.Empty;
        }

        /// <summary>
        /// Gets the attribute value.
        /// </summary>
        /// <param name="attributes">The attributes.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <returns></returns>
        public static string GetAttributeValue(XmlAttributeCollection attributes, string attributeName)
        {
            string attributeValue;
            // Gives an empty string both when the attribute is missing and when its value is null,
            // so callers never receive null.
            return TryGetAttributeValue(attributes, attributeName, out attributeValue) && attributeValue != null
                   ? attributeValue : string.Empty;
        }

        /// <summary>
        /// Tries to get the attribute value.
        /// </summary>
        /// <param name="attributes">The attributes.</param>
        /// <param name="attributeName">Name of the attribute.</param>
        /// <param name="attributeValue">The attribute value if found.</param>
        /// <returns></returns>
        public static bool TryGetAttributeValue(XmlAttributeCollection attributes, string attributeName, out string attributeValue)
        {
            bool isAttributeFound = false;
            attributeValue = string.Empty;
            if (attributes != null && attributes.Count > 0)
            {
                // The name comparison is exact and case-sensitive, and the first matching
                // attribute wins.
                foreach (XmlAttribute aAttribute in attributes)
                {
                    if (aAttribute != null && aAttribute.Name == attributeName)
                    {
                        string translation = aAttribute.Value;
                        attributeValue = translation;
                        isAttributeFound = true;
                        break;
                    }
                }
            }

            return isAttributeFound;
        }

        /// <summary>
        /// Gets the translated texts for personalized menu items.
        /// </summary>
        /// <param name="personalizedMenuItems">The personalized menu items.</param>
        /// <returns>
        /// The translated texts.
        /// </returns>
        public static List<string> GetTranslatedTextsForPersonalizedMenuItems(IReadOnlyList<PersonalizedMenuItem> personalizedMenuItems)
        {
            // Returns null, not an empty list, when the input is null or empty.
            List<string> translatedTexts = null;
            if (personalizedMenuItems != null && personalizedMenuItems.Count > 0)
            {
                translatedTexts = new List<string>();
                personalizedMenuItems.ToList()
                    .ForEach(aItem =>
                    {
                        translatedTexts.Add(aItem.TranslatedText);
                    });
            }

            return translatedTexts;
        }

        /// <summary>
        /// Gets the saved confiured values for target, action and direction.
        /// </summary>
        /// <param name="targetAddressValueToSplit">The target address value.</param>
        /// <returns>The target and address in order.</returns>
        public static IReadOnlyList<string> GetTargetAndAddresValues(string targetAddressValueToSplit)
        {
            List<string> targetAndAddresses = null;
            if (!string.IsNullOrEmpty(targetAddressValueToSplit))
            {
                var fetchedValues = targetAddressValueToSplit.Split(PersonalizedMenuConstants.TargetAndAddressDelimiter);
                // Only a value with exactly three parts is accepted; e.g. "T.5.2" becomes
                // ["T","5","2"], while "T.5" or "T.5.2.1" fall back to the defaults.
                if (fetchedValues.Length == 3)
                {
                    targetAndAddresses = new List<string>();
                    targetAndAddresses.AddRange(fetchedValues);
                }
            }

            if (targetAndAddresses == null || targetAndAddresses.Count < 3)
            {
                // These literals repeat DefaultSaveValueForTarget and the address and sub address
                // defaults in PersonalizedMenuConstants, so they must change together.
                targetAndAddresses = new List<string>()
                {
                    @"MP_SI_INVALID",
                    @"0",
                    @"0"
                };
            }

            return targetAndAddresses.AsReadOnly();
        }
    }
}
