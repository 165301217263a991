/*
 * Assembles the launcher's container registers and initializes the container with them. Five
 * registers are always used. When the improved user interface flag is enabled, three interface
 * registers are inserted before the RAMVMain register. The resulting array goes to
 * ContainerBridge.Initialize in that order.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixdalin.BT.RPS.Service;
using Ixdalin.BT.RPS.UI.Application;
using Ixdalin.BT.RPS.UI.Common;
using Ixdalin.BT.RPS.UI.HomePage;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag;
using Ixdalin.ST.RPS.CrossCutting.FeatureFlag.Flag;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.MagicPanelDependency;
using RAMVMain;
using ApplicationBootstrap = Ixdalin.BT.RPS.UI.Application.Bootstrap;
using CommonBootstrap = BRATEZA.PanelConfig.Common.Bootstrap;
using MagicPanelBootstrap = BRATEZA.PanelConfig.MagicPanelDependency.Bootstrap;
using HomePageBootstrap = Ixdalin.BT.RPS.UI.HomePage.Bootstrap;
using RAMVMainBootstrap = RAMVMain.Bootstrap;

namespace Ixdalin.BT.RPS.Launcher;

public class BootstrapBridge
{
    public IContainer BootContainer()
    {
        var registers = GetContainerServiceRegisters();
        return ContainerBridge.Initialize(registers);
    }

    public IContainerRegister[] GetContainerServiceRegisters()
    {
        var registers = new List<IContainerRegister>
        {
            new FeatureFlagContainerRegister(),
            new CommonBootstrap(),
            new MagicPanelBootstrap(),
            new Service.Bootstrap(),
            new RAMVMainBootstrap()
        };

        // The WPF registers are touched only when the improved interface starts: their types need
        // WPF, which Mono does not have, and the classic interface does not use them.
        if (new ImprovedUserInterfaceFeatureFlag(new HashCompute()).IsFeatureEnabled)
        {
            // Index 4 is the slot of RAMVMainBootstrap, so the interface registers follow
            // Service.Bootstrap and the array grows from five to eight entries.
            registers.InsertRange(4, GetImprovedUserInterfaceRegisters());
        }

        return registers.ToArray();
    }

    /// <summary>
    /// Kept out of line so the JIT loads the WPF-dependent bootstrap types only when this method
    /// runs, not when it compiles the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static IContainerRegister[] GetImprovedUserInterfaceRegisters()
    {
        return new IContainerRegister[]
        {
            new ApplicationBootstrap(),
            new HomePageBootstrap(),
            new UI.Common.Bootstrap()
        };
    }
}
