using BRATEZA;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace RAMVMain
{
    /// <summary>
    /// Registers the classic part's container services: the dialogs that callers fetch through
    /// the ServiceLocator. The configuration upgrade handlers carry RegisterAs and are registered
    /// by attribute.
    /// </summary>
    public class Bootstrap : IContainerRegister
    {
        public void RegisterServices(IContainer container)
        {
            container
                .RegisterType<CUpgradeAccountDlg>()
                .RegisterFactoryFor<OssLicenceDialog>();
        }

        public void AfterBuild(IContainer container)
        {
        }
    }
}
