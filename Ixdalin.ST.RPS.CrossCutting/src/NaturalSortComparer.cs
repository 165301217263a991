/*
 * Orders strings through the Windows StrCmpLogicalW function, which compares digit runs as
 * numbers, so "file2" sorts before "file10".
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ixdalin.ST.RPS.CrossCutting
{
  public sealed class NaturalSortComparer : IComparer<string>
  {
    /// <summary>
    /// Each read creates a new comparer.
    /// </summary>
    public static NaturalSortComparer Instance
    {
      get
      {
        return new NaturalSortComparer();
      }
    }

    public int Compare(string a, string y)
    {
      return StrCmpLogicalW(a, y);
    }

    [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
    private static extern int StrCmpLogicalW(string psz1, string psz2);

  }

}
