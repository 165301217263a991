using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// Registers the services of the dependency-rule library that carry no RegisterAs attribute
    /// (the consistency-check handlers without one). The rule classes are not in the build yet,
    /// so there is nothing to register so far.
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
