// Stand-in for the panel communication commands (connect, disconnect, send/receive, remote terminal,
// reboot, switch configuration or firmware, firmware and configuration upload, autodetection, LED
// blink). The panel link they drive (020's CMagicPanelCommunicationHandler with its connection
// dialogs and message codes) is not in the codebase, so this plain stand-in handles no command:
// ProcessButton answers false (nothing sent, the tool bar left as it is). It lets the tool-bar
// manager of the editor run; the README names it.
using BRATEZA.PanelConfig.Common;

namespace BRATEZA.PanelConfig.MagicPanelToolbar
{
    public class CCommunication : CToolBarButtonOperation
    {
        public CCommunication(IEnvironment Env) : base(Env)
        {
        }
    }
}
