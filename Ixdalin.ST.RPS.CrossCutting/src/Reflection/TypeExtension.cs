/*
 * True when a value of the given type can be assigned to T, for example when it implements or
 * derives from T.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Reflection
{
  public static class TypeExtension
  {
    public static bool Implements<T>(this System.Type type) => typeof(T).IsAssignableFrom(type);
  }
}
