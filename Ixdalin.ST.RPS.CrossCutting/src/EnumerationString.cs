/*
 * Base for string-valued enumeration types whose instances compare by Name using ordinal rules.
 * Equality, ordering and hashing all derive from Name. GetAll lists a derived type's values by
 * reading the public static fields declared directly on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixdalin.ST.RPS.CrossCutting
{
  public abstract class EnumerationString : IEquatable<EnumerationString>, IEquatable<string>, IComparable
  {
    public string Name { get; }

    protected EnumerationString(string name)
    {
      Name = name;
    }

    /// <summary>
    /// Casts other, so a non-EnumerationString argument throws InvalidCastException and null throws
    /// NullReferenceException.
    /// </summary>
    public int CompareTo(object other) => string.Compare(Name, ((EnumerationString)other).Name, StringComparison.Ordinal);

    public bool Equals(EnumerationString other)
    {
      if (other is null)
      {
        return false;
      }

      return ReferenceEquals(this, other) || Equals(other.Name);
    }

    public bool Equals(string other) => other is not null && string.Equals(Name, other, StringComparison.Ordinal);
    public override string ToString() => Name;

    /// <summary>
    /// Every public static field declared on T must hold a T, or Cast throws when the sequence is
    /// enumerated.
    /// </summary>
    public static IEnumerable<T> GetAll<T>() where T : EnumerationString =>
        typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                 .Select(f => f.GetValue(null))
                 .Cast<T>();

    public static bool operator ==(EnumerationString string1, EnumerationString string2) => EqualityComparer<EnumerationString>.Default.Equals(string1, string2);

    public static bool operator !=(EnumerationString string1, EnumerationString string2) => !(string1 == string2);

    public override bool Equals(object obj)
    {
      if (obj is null)
      {
        return false;
      }

      if (ReferenceEquals(this, obj))
      {
        return true;
      }

      // Unlike the typed Equals and ==, which compare Name only, this also requires the same
      // runtime type.
      return obj.GetType() == GetType() && Equals((EnumerationString)obj);
    }

    /// <summary>
    /// A null Name hashes to 0.
    /// </summary>
    public override int GetHashCode() => Name?.GetHashCode() ?? 0;
  }
}
