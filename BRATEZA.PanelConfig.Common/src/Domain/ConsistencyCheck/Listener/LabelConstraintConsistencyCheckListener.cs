/*
 * Checks any node with a non-empty Label, except Counter devices, against the maximum length the
 * XML schema sets for that label. It finds the schema element by the node's save name and the
 * account version. It then walks from the element's complex type sequence down to the Label
 * child's simple type restriction and reads its maxLength facet. A longer label is reported as an
 * error, and the correction writes a tidied, truncated label. When the schema element, the Label
 * definition or a numeric maxLength is missing, nothing is reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using Localization;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal sealed class LabelConstraintConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly ISchemaElementApi _schemaElementApi;
        private readonly IDomainContextProvider _domainContextProvider;

        public LabelConstraintConsistencyCheckListener(IEnvironmentProvider environmentProvider, ISchemaElementApi schemaElementApi, IDomainContextProvider domainContextProvider)
        {
            _environmentProvider = environmentProvider;
            _schemaElementApi = schemaElementApi;
            _domainContextProvider = domainContextProvider;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession,
                                                               IConfigurationNode node,
                                                               IConfigurationNode panelNode,
                                                               IConfigurationNode rootNode)
        {
            if (node is null || node.IsAnyDevice(DeviceNodeName.Counter) || !node.HasProperty(DevicePropertyName.Label))
            {
                return Array.Empty<ConsistencyCheckOutputItem>();
            }

            var label = node.GetPropertyValue(DevicePropertyName.Label);

            if (string.IsNullOrEmpty(label))
            {
                return Array.Empty<ConsistencyCheckOutputItem>();
            }

            // Without a schema element for this save name in the current account version, there is
            // no limit to check against.
            if (!_schemaElementApi.TryGetSchemaElementByName(node.m_sSaveName,
                                                             _domainContextProvider.GetDomainContext().AccountVersion, out var schemaElement))
            {
                return Array.Empty<ConsistencyCheckOutputItem>();
            }

            // Each step uses an as-cast and ?., so any shape other than complex type, sequence,
            // Label element, simple type and restriction yields null instead of throwing.
            var maximumLabelLength = (((((schemaElement.ElementSchemaType as XmlSchemaComplexType)?.ContentTypeParticle as XmlSchemaSequence)
                ?.Items
                ?.OfType<XmlSchemaElement>()
                .FirstOrDefault(item => item.Name.Equals(DevicePropertyName.Label.Value)))
                ?.ElementSchemaType as XmlSchemaSimpleType)
                ?.Content as XmlSchemaSimpleTypeRestriction)
                ?.Facets?.OfType<XmlSchemaMaxLengthFacet>().FirstOrDefault();

            // A label exactly at the limit passes; only longer ones go on. A maxLength value that
            // does not parse as an int also skips the check.
            if (maximumLabelLength is null
                || !int.TryParse(maximumLabelLength.Value, out var maximumLabelLengthValue)
                || label.Length <= maximumLabelLengthValue)
            {
                return Array.Empty<ConsistencyCheckOutputItem>();
            }

            // The pattern removes leading and trailing whitespace, whitespace before a closing
            // bracket and whitespace after an opening one. For "  Hall ( A )  " it gives "Hall
            // (A)".
            var labelStringBuilder =
                new StringBuilder(Regex.Replace(label, @"^\s+|\s+([\)\]\}])|([\(\[\{])\s+|\s+$", "$1$2"));
            // Whatever is still too long is cut to the limit; with a limit of 5, "Hall (A)"
            // becomes "Hall ".
            if (labelStringBuilder.Length > maximumLabelLengthValue)
            {
                labelStringBuilder.Remove(maximumLabelLengthValue, labelStringBuilder.Length - maximumLabelLengthValue);
            }

            // The corrected label is computed once here, shown in the message and captured by the
            // correction, so the user sees the exact value that will be written.
            var trimmedLabel = labelStringBuilder.ToString();

            return new[]
            {
                new ConsistencyCheckOutputItem(consistencyCheckSession,
                                               ConsistencyCheckOutputItem.ItemLevel.Error,
                                               string.Format(Message.XTooLongAndExceedsYCharacters, Message.Label, label.Length,
                                                             maximumLabelLengthValue) + Environment.NewLine +
                                               string.Format(Message.AutoCorrectionWillUpdateXToY, Message.Label,
                                                             trimmedLabel), node, configurationNode =>
                                               {
                                                   // The precomputed value is written to the node that
                                                   // the item's action is applied to.
                                                   configurationNode.SetPropertyValue(DevicePropertyName.Label, trimmedLabel);
                                                   _environmentProvider.MarkConfigurationChangedAs(true);
                                               })
            };
        }
    }
}
