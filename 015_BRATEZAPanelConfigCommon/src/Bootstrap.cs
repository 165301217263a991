using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Registers the services of this library that carry no RegisterAs attribute (the classes
    /// with the attribute are registered by the container's attribute scan).
    /// </summary>
    public class Bootstrap : IContainerRegister
    {
        public void RegisterServices(IContainer container)
        {
            // Consistency check: the runner and the rules without an attribute.
            container.RegisterType<ConsistencyCheckRunner>()
                .RegisterType<UnsupportedFsiServerExistingConsistencyCheckListener, IConsistencyCheckListener>()
                .RegisterType<UnsupportedOpcServerExistingConsistencyCheckListener, IConsistencyCheckListener>()
                .RegisterType<UnsupportedUgmServerExistingConsistencyCheckListener, IConsistencyCheckListener>();
        }

        /// <summary>
        /// Nothing needs to run once the container is built.
        /// </summary>
        public void AfterBuild(IContainer container)
        {
        }
    }
}
