/*
 * Holds a node type string and a schema version as an immutable pair, set only through the
 * constructor.
 */
namespace BRATEZA.PanelConfig.Common.PanelConfiguration;

using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using System;

internal struct PanelSpecification
{
    public string NodeType { get; }

    public Version SchemaVersion { get; }

    public PanelSpecification(string nodeType, Version schemaVersion)
    {
        NodeType = nodeType;
        SchemaVersion = schemaVersion;
    }
}
