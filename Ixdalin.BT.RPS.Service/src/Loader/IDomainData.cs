/*
 * Store of domain collections, added by a runtime Type or a generic parameter and read back per
 * type with GetAll<T>.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Ixdalin.BT.RPS.Service.Loader
{
   public interface IDomainData
   {
      void Add(Type type, IEnumerable value);
      void Add<T>(IEnumerable<T> value);
      IEnumerable<T> GetAll<T>();
   }
}
