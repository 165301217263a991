/*
 * Holds loaded catalogue items in lists keyed by element type. Add appends, so repeated adds for
 * one type accumulate and keep duplicates. GetAll casts the items back and yields an empty
 * sequence for a type that was never added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Service.Loader;

namespace BRATEZA.PanelConfig.Common.Domain.Data;

/// <summary>
/// The loaded domain catalogues (panel families, devices ...), kept per element type.
/// </summary>
public sealed class DomainData : IDomainData
{
    private readonly Dictionary<Type, List<object>> _data = new Dictionary<Type, List<object>>();

    public void Add(Type type, IEnumerable value)
    {
        if (!_data.TryGetValue(type, out var items))
        {
            _data[type] = items = new List<object>();
        }

        items.AddRange(value.Cast<object>());
    }

    /// <summary>
    /// Items are keyed by T as declared, so items added as a base type are found only through
    /// GetAll of that same base type.
    /// </summary>
    public void Add<T>(IEnumerable<T> value) => Add(typeof(T), value);

    public IEnumerable<T> GetAll<T>() => _data.TryGetValue(typeof(T), out var items) ? items.Cast<T>() : Enumerable.Empty<T>();
}
