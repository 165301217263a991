using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace Ixdalin.BT.RPS.Service.Settings
{
    /// <summary>
    /// One link of the chain that stores settings at the level a request names.
    /// </summary>
    public interface ISettingSetHandler : IHandlerPriority<SettingSetRequest>
    {
    }
}
