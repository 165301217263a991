/*
 * Reads domain data from a manifest stream into an IDomainData store. CanLoad checks a manifest
 * filename, and IOrderable gives loaders an order.
 */
using System.IO;
using Ixdalin.BT.RPS.Domain.Interface;

namespace Ixdalin.BT.RPS.Service.Loader
{
   public interface IDomainDataLoader : IOrderable
   {
      void Load(IDomainData domainData, Stream manifestStream, string manifestFile);
      bool CanLoad(string manifestFile);
   }
}
