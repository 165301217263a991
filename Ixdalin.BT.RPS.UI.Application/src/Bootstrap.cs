using Ixdalin.BT.RPS.UI.Application.Views;
using Ixdalin.BT.RPS.UI.HomePage.Views;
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
                 .RegisterType<ApplicationWindow>()
                 .RegisterType<ApplicationViewModel>()
                 .RegisterType<AboutViewModel>()
                 .RegisterType<ApplicationWindowState>()
                 // Left out with the second interface generation (see the project file):
                 // ConfigurationTemplateQuery -> IConfigurationTemplateQuery, ConfigurationNewRequestValidator ->
                 // IConfigurationNewRequestValidator, NavigationViewModel, HeaderViewModel, LayoutViewModel,
                 // EulaViewModel, OssViewModel, CreateConfigurationViewModel, CreateConfigurationTemplateViewModel,
                 // ConfigurationsViewModel, ConfigurationTemplatesViewModel, RegisterInstance(new ApplicationState().Boot()),
                 // NavigationState, LayoutNavigationService<ConfigurationsViewModel | ConfigurationTemplatesViewModel |
                 // AboutViewModel | EulaViewModel | OssViewModel>, NavigationService<CreateConfigurationViewModel |
                 // CreateConfigurationTemplateViewModel>, ConfigurationDuplicatedValidatorHandler,
                 // TemplateDuplicatedValidatorHandler, ConfigurationNameValidatorHandler -> IConfigurationNewRequestValidatorHandler.
                 .RegisterXaml("Ixdalin.BT.RPS.UI.Application", "Views/ApplicationView.xaml");
    }

    /// <summary>
    /// Left empty; nothing needs resolving after the container is built.
    /// </summary>
    public void AfterBuild(IContainer container)
    {
    }
}
