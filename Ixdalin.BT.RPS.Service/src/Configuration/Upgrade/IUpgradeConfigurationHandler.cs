using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace Ixdalin.BT.RPS.Service.Configuration.Upgrade
{
    /// <summary>
    /// One step of a configuration upgrade (create, name, copy, convert, checksum), run in priority order.
    /// </summary>
    public interface IUpgradeConfigurationHandler : IHandlerPriority<UpgradeConfigurationRequest>
    {
    }
}
