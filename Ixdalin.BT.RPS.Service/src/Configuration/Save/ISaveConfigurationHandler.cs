using Ixdalin.ST.RPS.CrossCutting.Handler;

namespace Ixdalin.BT.RPS.Service.Configuration.Save
{
    /// <summary>
    /// One link of the save chain; a handler writes the files it knows (by extension) and passes on.
    /// </summary>
    public interface ISaveConfigurationHandler : IHandlerPriority<SaveConfigurationRequest>
    {
    }
}
