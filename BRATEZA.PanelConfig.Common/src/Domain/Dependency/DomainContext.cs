using System;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.Dependency;

/// <summary>
/// Account version and schema version the open configuration is edited under.
/// </summary>
public sealed class DomainContext
{
    public DomainContext(AccountVersion accountVersion, Version schemaVersion)
    {
        AccountVersion = accountVersion;
        SchemaVersion = schemaVersion;
    }

    public AccountVersion AccountVersion { get; }

    public Version SchemaVersion { get; }
}
