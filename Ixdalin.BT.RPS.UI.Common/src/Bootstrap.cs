using Ixdalin.BT.RPS.UI.Common.CustomControls;
using Ixdalin.BT.RPS.UI.Common.Popup;
using Ixdalin.BT.RPS.UI.Common.WindowsForms;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common;

namespace Ixdalin.BT.RPS.UI.Common
{
    public class Bootstrap : IContainerRegister
    {
        public void RegisterServices(IContainer container)
        {
            // Registers this assembly's popup manager, application service, generic panel view and
            // accordion control, then the two XAML resources, keyed by this assembly's simple name
            // plus the path inside it.
            // One popup manager for the whole interface: the window, the shell and the pages show
            // their popups in the collection the shell's view displays.
            container.RegisterInstance<IPopupManager>(new PopupManager())
                .RegisterType<WindowsApplicationService, IWindowsApplicationService>()
                .RegisterType<CGenericFrmPanelView, IBaseFrmPanelView>()
                .RegisterType<AccordionControl>()
                .RegisterXaml(typeof(Bootstrap).Assembly.GetName().Name ,"Popup/MessagePopup.xaml")
                .RegisterXaml(typeof(Bootstrap).Assembly.GetName().Name, "CustomControls/AccordionControl.xaml");
        }

        /// <summary>
        /// Nothing needs to run once the container is built.
        /// </summary>
        public void AfterBuild(IContainer container)
        {
        }
    }
}
