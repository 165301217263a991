using Ixdalin.ST.RPS.CrossCutting.DI;

namespace RAMVMain
{
    /// <summary>
    /// Registers the classic part's container services. The configuration upgrade handlers
    /// carry RegisterAs and are registered by attribute.
    /// </summary>
    public class Bootstrap : IContainerRegister
    {
        public void RegisterServices(IContainer container)
        {
        }

        public void AfterBuild(IContainer container)
        {
        }
    }
}
