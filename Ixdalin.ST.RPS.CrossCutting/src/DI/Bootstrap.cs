/*
 * Registers the shared services in one pass: a logger and a translation object, each built once
 * and given as an instance, and the hash, XML, PDF and WinPara services as class-to-interface type
 * mappings.
 */
using Ixdalin.ST.RPS.CrossCutting.Cryptography;
using Ixdalin.ST.RPS.CrossCutting.IO.Pdf;
using Ixdalin.ST.RPS.CrossCutting.IO.WinPara;
using Ixdalin.ST.RPS.CrossCutting.IO.Xml;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Ixdalin.ST.RPS.CrossCutting.Log;

namespace Ixdalin.ST.RPS.CrossCutting.DI
{
    /// <summary>
    /// The cross-cutting services every other register builds on; ContainerBridge runs it first.
    /// </summary>
    public class Bootstrap : IContainerRegister
    {
        public void RegisterServices(IContainer container)
        {
            // The logger is constructed here, so LoggerSettings.GetLogLocation is read only once,
            // when RegisterServices runs.
            container
                .RegisterInstance<ILogger>(new Logger(LoggerSettings.GetLogLocation()))
                .RegisterType<HashCompute, IHashCompute>()
                .RegisterType<XmlSerializerService, IXmlSerializer>()
                .RegisterType<XmlSchemaValidatorService, IXmlSchemaValidator>()
                .RegisterType<PdfWriter, IPdfWriter>()
                .RegisterType<WinParaReader, IWinParaReader>()
                .RegisterType<WinParaParser, IWinParaParser>()
                .RegisterInstance<ITranslation>(new Translation());
        }

        /// <summary>
        /// Nothing is needed once the container is built; the empty body only fulfils
        /// IContainerRegister.
        /// </summary>
        public void AfterBuild(IContainer container)
        {
        }
    }
}
