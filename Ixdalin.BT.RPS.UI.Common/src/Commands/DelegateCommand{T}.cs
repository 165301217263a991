/*
 * Typed ICommand over an Action<T> and an optional Predicate<T>, casting the command parameter to
 * T for both.
 */
namespace Ixdalin.BT.RPS.UI.Common.Commands
{
    using System;
    using System.Windows.Input;

    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Predicate<T> _canExecute;

        public DelegateCommand(Action<T> execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action<T> execute, Predicate<T> canExecute)
        {
            // A null action throws at construction rather than at the first execution.
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute is null || _canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            // Unlike the parameterless command, this raises the event on the calling thread
            // without dispatcher marshalling, so call it from the UI thread when WPF controls
            // subscribe.
            if (!(_canExecute is null))
            {
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
