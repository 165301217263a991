/*
 * Wraps a parameterless delegate that returns a Task as a command that can always execute; the
 * command parameter is ignored, and ExecuteAsync returns the task the delegate produces.
 */
namespace Ixdalin.BT.RPS.UI.Common.Commands
{
    using System;
    using System.Threading.Tasks;

    public class AsyncCommand : AsyncCommandBase
    {
        private readonly Func<Task> _command;

        public AsyncCommand(Func<Task> command)
        {
            _command = command;
        }

        public override bool CanExecute(object parameter)
        {
            return true;
        }

        public override Task ExecuteAsync(object parameter)
        {
            return _command();
        }
    }
}
