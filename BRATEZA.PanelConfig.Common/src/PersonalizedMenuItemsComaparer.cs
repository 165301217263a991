using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Personalized menu items comparer.
    /// </summary>
    /// <seealso cref="IEqualityComparer{String}" />
    internal class PersonalizedMenuItemsComaparer : IEqualityComparer<string>
    {
        /// <summary>
        /// Determines whether the specified objects are equal.
        /// </summary>
        /// <param name="x">The expected value, used as the pattern.</param>
        /// <param name="y">The existing value to match against the pattern.</param>
        /// <returns>
        /// true if the specified objects are equal; otherwise, false.
        /// </returns>
        public bool Equals(string x, string y)
        {
            // Regex.IsMatch(input, pattern): y is the text being tested and x is the pattern.
            // Swapping the arguments changes the result, and a null argument throws.
            return Regex.IsMatch(y, x);
        }
        /// <summary>
        ///   Returns a hash code for the specified object.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object" /> for which a hash code is to be returned.</param>
        /// <returns>
        /// A hash code for the specified object.
        /// </returns>
        public int GetHashCode(string obj)
        {
            // A constant hash puts every string in the same bucket, so hashed lookups end up
            // calling Equals, that is the regex match, for each candidate.
            return int.MaxValue;
        }
    }
}
