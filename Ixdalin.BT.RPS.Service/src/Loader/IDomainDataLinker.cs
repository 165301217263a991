/*
 * Single operation that links the data held in an IDomainData store.
 */
namespace Ixdalin.BT.RPS.Service.Loader
{
   public interface IDomainDataLinker
   {
      void Link(IDomainData domainData);
   }
}
