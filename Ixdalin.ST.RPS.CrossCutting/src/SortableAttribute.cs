/*
 * Attribute holding an integer Order, set at construction and changeable afterwards.
 */
using System;

namespace Ixdalin.ST.RPS.CrossCutting
{
  public class SortableAttribute : Attribute
  {

    public int Order { get; set; }

    public SortableAttribute(int order)
    {
      Order = order;
    }
  }
}
