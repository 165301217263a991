namespace Ixdalin.BT.RPS.UI.Common.Commands
{
}
