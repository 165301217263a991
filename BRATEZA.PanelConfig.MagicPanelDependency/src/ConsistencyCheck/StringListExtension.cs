using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.MagicPanelDependency.ConsistencyCheck
{
    /// <summary>
    /// Helpers for the value lists of multiple properties.
    /// </summary>
    internal static class StringListExtension
    {
        /// <summary>
        /// The values that are neither empty nor white space.
        /// </summary>
        public static IEnumerable<string> WithoutEmptyOrWhiteSpace(this IEnumerable<string> values)
        {
            return values.Where(value => !string.IsNullOrWhiteSpace(value));
        }
    }
}
