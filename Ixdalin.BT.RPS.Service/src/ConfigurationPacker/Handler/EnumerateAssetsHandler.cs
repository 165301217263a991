/*
 * Base for asset enumerators: Handle lets the subclass add its assets to the shared response first
 * and only then runs the base handling.
 */
using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace Ixdalin.BT.RPS.Service.ConfigurationPacker.Handler
{
   public abstract class EnumerateAssetsHandler : Handler<EnumerateAssetsRequest>
   {
      protected abstract void EnumerateAssets(EnumerateAssetsRequest request);

      public override void Handle(EnumerateAssetsRequest request)
      {
         EnumerateAssets(request);

         base.Handle(request);
      }
   }
}
