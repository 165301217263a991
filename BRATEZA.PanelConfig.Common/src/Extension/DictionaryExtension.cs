namespace BRATEZA.PanelConfig.Common.Extension
{
    using System.Collections.Generic;

    /// <summary>
    /// Dictionary extensions class.
    /// </summary>
    public static class DictionaryExtension
    {
        /// <summary>
        /// The default value if key is not found.
        /// </summary>
        /// <typeparam name="TKey">The key type.</typeparam>
        /// <typeparam name="TValue">The value type.</typeparam>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="key">The key.</param>
        /// <returns>The <see cref="TValue"/>.</returns>
        public static TValue? GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue?> dictionary, TKey key)
        {
            // A missing key and a key stored with a default value give the same result, so the
            // result alone cannot show whether the key exists.
            return dictionary.TryGetValue(key, out var value) ? value : default;
        }

        /// <summary>
        /// The default value if key is not found.
        /// </summary>
        /// <typeparam name="TKey">The key type.</typeparam>
        /// <typeparam name="TValue">The value type.</typeparam>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="key">The key.</param>
        /// <param name="defaultValue">Default Value</param>
        /// <returns>The <see cref="TValue"/>.</returns>
        public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            return dictionary.TryGetValue(key, out var value) ? value : defaultValue;
        }

        /// <summary>
        /// Inserts or Updates a key value pair
        /// </summary>
        /// <typeparam name="TKey">The key type.</typeparam>
        /// <typeparam name="TValue">The value type.</typeparam>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="key">The key.</param>
        /// <param name="value">The value</param>
        public static TValue AddOrUpdate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            // Checking first avoids the duplicate key exception that Add would throw, and either
            // path returns the value that was stored.
            if (!dictionary.ContainsKey(key))
            {
                dictionary.Add(key, value);
                return value;
            }
            else
            {
                return dictionary[key] = value;
            }
        }

        /// <summary>
        /// Increments value for a particular key if possible.
        /// </summary>
        /// <typeparam name="TKey">Dictionary key type.</typeparam>
        /// <param name="dictionary">Dictionary instance to perform on.</param>
        /// <param name="key">key param.</param>
        /// <returns>1 if this is the first insert else the incremented value.</returns>
        public static long Increment<TKey>(this IDictionary<TKey, int> dictionary, TKey key)
        {
            // The value is read and written back as separate steps, so concurrent callers can lose
            // increments.
            if (dictionary.TryGetValue(key, out var value))
            {
                // The increment is done in int arithmetic before widening to long, so at
                // int.MaxValue it wraps to int.MinValue in an unchecked context and stores the
                // wrapped value.
                dictionary[key] = ++value;
                return value;
            }
            else
            {
                dictionary.Add(key, 1);
                return 1;
            }
        }
    }
}
