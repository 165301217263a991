/*
 * Attribute carrying a read-only Suffix string given at construction.
 */
using System;

namespace Ixdalin.ST.RPS.CrossCutting
{
  public class SuffixAttribute : Attribute
  {
    public string Suffix { get; }

    public SuffixAttribute(string suffix)
    {
      Suffix = suffix;
    }
  }
}
