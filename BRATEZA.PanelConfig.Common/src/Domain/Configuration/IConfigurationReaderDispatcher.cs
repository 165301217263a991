using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.Configuration
{
    /// <summary>
    /// Hands a node that is created or loaded on to every <see cref="IConfigurationReader"/>.
    /// </summary>
    public interface IConfigurationReaderDispatcher
    {
        void DispatchBeforeNodeLoaded(IConfigurationNode node, AccountVersion accountVersion);

        void DispatchAfterNodeLoaded(IConfigurationNode node, AccountVersion accountVersion);
    }
}
