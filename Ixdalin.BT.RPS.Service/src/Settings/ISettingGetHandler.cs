using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace Ixdalin.BT.RPS.Service.Settings
{
    /// <summary>
    /// One link of the chain that answers setting reads, highest priority first.
    /// </summary>
    public interface ISettingGetHandler : IHandlerPriority<SettingGetRequest>
    {
    }
}
