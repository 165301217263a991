/*
 * Dictionary whose hiding indexer returns default(TValue) for a missing key instead of throwing.
 * Through a Dictionary-typed reference, the base indexer applies.
 */
using System.Collections.Generic;

namespace Ixdalin.ST.RPS.CrossCutting.Collections.Generics
{
    public class NullableDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public new TValue this[TKey key]
        {
            get
            {
                return TryGetValue(key, out var value) ? value : default;
            }

            set
            {
                base[key] = value;
            }
        }
    }
}
