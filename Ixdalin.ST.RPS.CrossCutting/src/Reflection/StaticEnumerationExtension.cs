/*
 * Uses reflection to collect the values of a type's non-public static fields and returns them as
 * an array.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Ixdalin.ST.RPS.CrossCutting.Reflection
{
  public static class StaticEnumerationExtension
  {
    public static IEnumerable<T> EnumerateStaticProperties<T>(this System.Type type)
    {
      var result = new List<T>();

      foreach (var fieldInfo in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
      {
        // Only an exact field type match counts, so fields typed as a subclass or interface of T
        // are skipped.
        if (fieldInfo.FieldType != typeof(T))
        {
          continue;
        }

        result.Add((T) fieldInfo.GetValue(null));
      }

      return result.ToArray();
    }
  }
}
