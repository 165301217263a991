/*
 * Builds the shared Container.Instance in one pass: a Bootstrap register runs first, then the
 * supplied registers in their given order. Each one adds services, then attribute-based
 * registration and Build run. Each register then gets AfterBuild once the container is built, and
 * ShutdownContainer resets the same singleton.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.ST.RPS.CrossCutting.DI
{
    public static class ContainerBridge
    {
        public static IContainer Initialize(IEnumerable<IContainerRegister> containerServiceRegisters)
        {
            // Reuses the argument when it is already an array, otherwise enumerates it once; the
            // Length sizes the list.
            var serviceHandlers = containerServiceRegisters as IContainerRegister[] ?? containerServiceRegisters.ToArray();

            var registers = new List<IContainerRegister>(serviceHandlers.Length + 1)
            {
                new Bootstrap()
            };

            registers.AddRange(serviceHandlers);

            // Null entries are skipped here and in the AfterBuild loop.
            foreach (IContainerRegister register in registers)
            {
                register?.RegisterServices(Container.Instance);
            }

            var container = Container.Instance;

            (container as Container)?.RegisterServicesByAttribute();

            container.Build();

            foreach (var register in registers)
            {
                register?.AfterBuild(Container.Instance);
            }

            return container;
        }

        public static void ShutdownContainer()
        {
            Container.Instance.Reset();
        }
    }
}
