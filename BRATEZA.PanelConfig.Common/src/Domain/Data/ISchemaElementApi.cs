using System.Xml.Schema;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.Data;

/// <summary>
/// The elements of the configuration XML schema of an account version.
/// </summary>
public interface ISchemaElementApi
{
    /// <summary>
    /// The schema's element of the given name (a node's save name); false where the account version has no schema or
    /// its schema no such element.
    /// </summary>
    bool TryGetSchemaElementByName(string name, AccountVersion accountVersion, out XmlSchemaElement schemaElement);
}
