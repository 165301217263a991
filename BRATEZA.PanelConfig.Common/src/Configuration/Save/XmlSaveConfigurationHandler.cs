/*
 * Saves the current environment's configuration as XML when the target path ends in .xml, and
 * hands any other request on unchanged. It borrows the environment's shared CXMLReadWrite, sets
 * its encoding from the panel's startup language, and writes to a temporary folder. It then runs
 * the sanitize chain on that file and adds a checksum for newer account versions before copying
 * the result over the target. The writer's encoding settings are restored afterwards whether or
 * not the save succeeds.
 */
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Service.ConfigurationPacker;
using Ixdalin.BT.RPS.Service.Configuration.Save;
using Ixdalin.BT.RPS.Service.Xml;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using Ixdalin.ST.RPS.CrossCutting.IO;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using System;
using System.IO;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.Configuration.Save
{
    [RegisterAs(typeof(ISaveConfigurationHandler))]
    internal class XmlSaveConfigurationHandler : HandlerPriority<SaveConfigurationRequest>, ISaveConfigurationHandler
    {
        public XmlSaveConfigurationHandler(
            IEnvironmentProvider environmentProvider,
            IDomainContextProvider domainContextProvider,
            IConfigurationPacker configurationPacker,
            ISanitizeXml sanitizeXml)
        {
            _environmentProvider = environmentProvider;
            _domainContextProvider = domainContextProvider;
            _configurationPacker = configurationPacker;
            _sanitizeXml = sanitizeXml;
        }

        public override void Handle(SaveConfigurationRequest request)
        {
            // The comparison ignores case, so .XML and .Xml also take the XML path; any other
            // extension goes straight to the next handler in the chain.
            if (!Path.GetExtension(request.FilePath).Equals(".xml", StringComparison.OrdinalIgnoreCase))
            {
                base.Handle(request);
                return;
            }

            var fileName = Path.GetFileName(request.FilePath);
            // A missing or differently typed object throws before any file is written.
            var xmlreadWrite = _environmentProvider.GetCurrentEnvironment().GetObject(CEnvironmentClassKeys.XMLReadWrite) as CXMLReadWrite;
            if (xmlreadWrite == null)
            {
                throw new IndexOutOfRangeException("Unable to find CXMLReadWrite");
            }

            // Only the first subnode of the environment is saved, and the panel node beneath it
            // supplies the language setting.
            var currentEnvironment = _environmentProvider.GetCurrentEnvironment().m_oSubNodes.First();
            var systemNode = currentEnvironment.FirstDescendantOf(Ixdalin.BT.RPS.Domain.Data.DeviceNodeName.Panel);

            // The original settings are captured so that the finally block can put them back,
            // leaving other users of the shared writer unaffected by this save's encoding.
            var xmlWriteEncodingModifier = xmlreadWrite.EncodingModifier;
            var xmlWriteUseGenericEncoding = xmlreadWrite.UseGenericEncoding;
            try
            {
                xmlreadWrite.EncodingModifier = CElementRelatedHelper.GetSaveValue(systemNode, DevicePropertyName.StartupLanguage);
                xmlreadWrite.UseGenericEncoding = true;

                // All writing happens in a temporary folder so the target file is replaced only
                // once sanitizing and checksum have succeeded; a failure leaves the original file
                // as it was.
                using (var temporaryFolder = Temporary.Folder())
                {
                    var temporaryFile = Path.Combine(temporaryFolder.Folder.FullName, fileName);

                    xmlreadWrite.SaveXMLFile(currentEnvironment, temporaryFile);

                    _sanitizeXml.Sanitize(sanitizeRequest =>
                    {
                        sanitizeRequest.FilePath = temporaryFile;
                        sanitizeRequest.IsConfigurationFile = true;
                    });

                    // The checksum covers the text as written, so it is computed once sanitizing
                    // has rewritten the file.
                    if (_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(Ixdalin.BT.RPS.Domain.Data.AccountVersion.Version2Iteration12))
                    {
                        // Only account versions at or above Version2Iteration12 get a checksum;
                        // older ones are copied as sanitized.
                        _configurationPacker.UpdateChecksum(temporaryFile);
                    }

                    // Overwrite is allowed, so an existing target is replaced; the temporary
                    // folder is disposed when the using block ends.
                    File.Copy(temporaryFile, request.FilePath, true);
                }
            }
            finally
            {
                xmlreadWrite.EncodingModifier = xmlWriteEncodingModifier;
                xmlreadWrite.UseGenericEncoding = xmlWriteUseGenericEncoding;
            }

            // The request goes on down the chain only after a successful save; an exception from
            // writing, sanitizing or copying propagates after the finally block and skips this
            // call.
            base.Handle(request);
        }

        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IConfigurationPacker _configurationPacker;
        private readonly ISanitizeXml _sanitizeXml;
    }
}
