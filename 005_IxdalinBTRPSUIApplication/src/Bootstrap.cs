using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.BT.RPS.UI.Application.Services;
using Ixdalin.BT.RPS.UI.Application.Services.Configurations;
using Ixdalin.BT.RPS.UI.Application.Services.Configurations.ConfigurationNewRequestValidatorHandler;
using Ixdalin.BT.RPS.UI.Application.States;
using Ixdalin.BT.RPS.UI.Application.ViewModels;
using Ixdalin.BT.RPS.UI.Application.Views;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace Ixdalin.BT.RPS.UI.Application;

/// <summary>
/// Registration order matters where several types share one interface.
/// </summary>
public class Bootstrap : IContainerRegister
{
    public void RegisterServices(IContainer container)
    {
        container.RegisterType<Ixdalin.BT.RPS.UI.Application.Application, IApplication>()
                 .RegisterType<ConfigurationTemplateQuery, IConfigurationTemplateQuery>()
                 .RegisterType<ConfigurationNewRequestValidator, IConfigurationNewRequestValidator>()
                 .RegisterType<ApplicationWindow>()
                 .RegisterType<ApplicationViewModel>()
                 .RegisterType<NavigationViewModel>()
                 .RegisterType<HeaderViewModel>()
                 .RegisterType<LayoutViewModel>()
                 .RegisterType<AboutViewModel>()
                 .RegisterType<EulaViewModel>()
                 .RegisterType<OssViewModel>()
                 .RegisterType<CreateConfigurationViewModel>()
                 .RegisterType<CreateConfigurationTemplateViewModel>()
                 .RegisterType<ConfigurationsViewModel>()
                 .RegisterType<ConfigurationTemplatesViewModel>()
                 .RegisterType<ApplicationWindowState>()
                 .RegisterInstance(new ApplicationState().Boot())
                 .RegisterType<NavigationState>()
                 .RegisterType<LayoutNavigationService<ConfigurationsViewModel>>()
                 .RegisterType<LayoutNavigationService<ConfigurationTemplatesViewModel>>()
                 .RegisterType<LayoutNavigationService<AboutViewModel>>()
                 .RegisterType<LayoutNavigationService<EulaViewModel>>()
                 .RegisterType<LayoutNavigationService<OssViewModel>>()
                 .RegisterType<NavigationService<CreateConfigurationViewModel>>()
                 .RegisterType<NavigationService<CreateConfigurationTemplateViewModel>>()
                 .RegisterType<ConfigurationDuplicatedValidatorHandler, IConfigurationNewRequestValidatorHandler>()
                 .RegisterType<TemplateDuplicatedValidatorHandler, IConfigurationNewRequestValidatorHandler>()
                 .RegisterType<ConfigurationNameValidatorHandler, IConfigurationNewRequestValidatorHandler>()
                 .RegisterType<ConfigurationNewRequestValidator, IConfigurationNewRequestValidator>()
                 .RegisterXaml("Ixdalin.BT.RPS.UI.Application", "Views/ApplicationView.xaml");
    }

    /// <summary>
    /// Left empty; nothing needs resolving after the container is built.
    /// </summary>
    public void AfterBuild(IContainer container)
    {
    }
}
