/*
 * Adds a numbered Ethernet interface to a panel node, and a numbered Ethernet port to an on-board
 * node.
 */
namespace BRATEZA.PanelConfig.Common.Domain.Device
{
    using Ixdalin.BT.RPS.Domain;

    public interface IPanelLogicService
    {
        void AddEthernetInterface(IConfigurationNode panelNode, int interfaceNumber);

        void AddEthernetPort(IConfigurationNode onBoardNode, int portNumber);
    }
}
