/*
 * Looks up global schema elements by name for an account version, returning the first element with
 * that local name. On the first request for a version it loads that version's .xsd from the
 * resources folder, then compiles it and caches the set by file path under a lock.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using RAMV.GlobalSettings;

namespace BRATEZA.PanelConfig.Common.Domain.Data;

/// <summary>
/// Reads the configuration schema of an account version from Resources/Schema/&lt;major&gt;.&lt;minor&gt;.xsd (no
/// schema ships). Each schema is compiled once; its global elements are looked up by name.
/// </summary>
[RegisterAs(typeof(ISchemaElementApi))]
internal class SchemaElementApi : ISchemaElementApi
{
    private readonly Dictionary<string, XmlSchemaSet> _schemas = new Dictionary<string, XmlSchemaSet>();

    public bool TryGetSchemaElementByName(string name, AccountVersion accountVersion, out XmlSchemaElement schemaElement)
    {
        schemaElement = SchemaOf(accountVersion)?.GlobalElements.Values.OfType<XmlSchemaElement>().FirstOrDefault(element => element.Name == name);
        return schemaElement != null;
    }

    private XmlSchemaSet SchemaOf(AccountVersion accountVersion)
    {
        // Only the major and minor parts pick the file, so 2.3.0 and 2.3.1 share 2.3.xsd.
        var file = Path.Combine(CGlobalSettings.GetFolderValue(FolderType.Resources), "Schema", accountVersion.Major + "." + accountVersion.Minor + ".xsd");
        lock (_schemas)
        {
            if (!_schemas.TryGetValue(file, out var schemaSet))
            {
                if (File.Exists(file))
                {
                    schemaSet = new XmlSchemaSet();
                    using (var reader = XmlReader.Create(file))
                    {
                        schemaSet.Add(null, reader);
                    }
                    schemaSet.Compile();
                }
                // A missing file is cached as null, so later calls skip the disk check and report
                // no element, even if the file appears afterwards.
                _schemas[file] = schemaSet;
            }
            return schemaSet;
        }
    }
}
