using Ixdalin.BT.PDFGenerator;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Service.Configuration;
using Ixdalin.BT.RPS.Service.Export;
using Ixdalin.BT.RPS.Service.SafetySystemOverview;
using Ixdalin.BT.RPS.Service.Settings;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace Ixdalin.BT.RPS.Service
{
    /// <summary>
    /// Registers the service classes that carry no RegisterAs attribute; the attributed ones are
    /// picked up by the container itself.
    /// </summary>
    public class Bootstrap : IContainerRegister
    {
        public void RegisterServices(IContainer container)
        {
            container.RegisterInstance<IAppConfiguration>(AppConfiguration.Instance)
                .RegisterType<ConfigurationService, IConfigurationService>()
                .RegisterType<PdfExportHandler, IExportHandler>()
                .RegisterType<SafetySystemOverviewPdfGenerator, IPdfComponentsGenerator>()
                .RegisterType<SafetySystemOverview.IconProvider.IconProvider, IIconProvider>();
        }

        public void AfterBuild(IContainer container)
        {
        }
    }
}
