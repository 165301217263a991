/*
 * Extends ICommand with an execution method that returns a Task callers can await.
 */
namespace Ixdalin.BT.RPS.UI.Common.Commands
{
    using System.Threading.Tasks;
    using System.Windows.Input;

    public interface IAsyncCommand : ICommand
    {
        Task ExecuteAsync(object parameter);
    }
}
