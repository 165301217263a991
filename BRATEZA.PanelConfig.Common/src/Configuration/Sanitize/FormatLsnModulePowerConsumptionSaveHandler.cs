/*
 * Rewrites a saved configuration XML file in place so that every currentConsumption and
 * shortCircuit element holds a whole number. It loads the file at the request's path, rounds
 * parseable decimals up, converts the rest through ConvertToInt, and saves back to the same path.
 * Requests not marked as configuration files are left untouched.
 */
using Ixdalin.BT.RPS.Service.Xml;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using System;
using System.IO;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Globalization;

namespace BRATEZA.PanelConfig.Common.Configuration.Sanitize
{
    [RegisterAs(typeof(ISanitizeXmlHandler))]
    public class FormatLsnModulePowerConsumptionSaveHandler : Handler<SanitizeXmlRequest>, ISanitizeXmlHandler
    {
        public override void Handle(SanitizeXmlRequest request)
        {
            if (!request.IsConfigurationFile)
            {
                return;
            }

            // A missing file throws rather than being skipped.
            if (!File.Exists(request.FilePath))
            {
                throw new FileNotFoundException($"File not found '{request.FilePath}'");
            }

            var file = XDocument.Load(request.FilePath);
            var elements = file.XPathSelectElements("//currentConsumption | //shortCircuit");

            foreach (var element in elements)
            {
                decimal powerConsumption;
                // Parsing uses the application culture, so the decimal separator follows it.
                if (decimal.TryParse(element.Value, NumberStyles.Float, AppCulture.CurrentCulture, out powerConsumption))
                {
                    // Math.Ceiling rounds up, so 12.3 becomes 13 and 12.0 stays 12.
                    element.Value = Math.Ceiling(powerConsumption).ToString(AppCulture.CurrentCulture);
                }
                else
                {
                    element.Value = CBasicHelperClass.ConvertToInt(element.Value).ToString();
                }
            }

            file.Save(request.FilePath);
        }
    }
}
