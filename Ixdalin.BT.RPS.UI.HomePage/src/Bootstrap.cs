/*
 * Registers the home page's view models, configuration model and its three XAML views with the
 * dependency container, and does nothing after the container is built.
 */
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.BT.RPS.UI.HomePage.Views;
using Ixdalin.BT.RPS.UI.HomePage.Models;
using Ixdalin.BT.RPS.Service.ContentItem;

namespace Ixdalin.BT.RPS.UI.HomePage
{
	public class Bootstrap : IContainerRegister
	{
		public void RegisterServices(IContainer container)
		{
			// The registrations are chained in one expression; AboutViewModel is registered
			// together with IContentItem, and each view is registered by assembly name and a
			// relative XAML path.
			container.RegisterType<HomeViewModel>().RegisterType<ConfigurationModel>().RegisterType<ConfigurationsViewModel>().RegisterType<AboutViewModel, IContentItem>().RegisterXaml("Ixdalin.BT.RPS.UI.HomePage", "Views/HomeView.xaml").RegisterXaml("Ixdalin.BT.RPS.UI.HomePage", "Views/ConfigurationsView.xaml").RegisterXaml("Ixdalin.BT.RPS.UI.HomePage", "Views/AboutView.xaml");
		}

		public void AfterBuild(IContainer container)
		{
		}
	}
}
