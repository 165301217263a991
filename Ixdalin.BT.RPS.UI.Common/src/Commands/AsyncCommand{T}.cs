/*
 * Typed async command that casts the command parameter to T before passing it to the execute
 * delegate and to the optional can-execute predicate.
 */
namespace Ixdalin.BT.RPS.UI.Common.Commands
{
    using System;
    using System.Threading.Tasks;

    public class AsyncCommand<T> : AsyncCommandBase
    {
        private readonly Func<T, Task> _execute;
        private readonly Predicate<T> _canExecute;

        public AsyncCommand(Func<T, Task> execute) : this(execute, null)
        {
        }

        public AsyncCommand(Func<T, Task> execute, Predicate<T> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public override bool CanExecute(object parameter)
        {
            // With no predicate the command is always enabled; otherwise the parameter is cast to
            // T, so a value of another type throws InvalidCastException.
            return _canExecute is null || _canExecute((T)parameter);
        }

        public override Task ExecuteAsync(object parameter)
        {
            return _execute((T)parameter);
        }
    }
}
