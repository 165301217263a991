/*
 * Implements ICommand over a parameterless action and an optional can-execute function. It
 * remembers the dispatcher of the thread that constructed it, so RaiseCanExecuteChanged can notify
 * listeners on that thread even when called from another thread.
 */
namespace Ixdalin.BT.RPS.UI.Common.Commands
{
    using System;
    using System.Windows.Input;
    using System.Windows.Threading;

    public class DelegateCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;
        /// <summary>
        /// Captured in the constructor through Dispatcher.CurrentDispatcher, so construct the
        /// command on the UI thread whose listeners should receive CanExecuteChanged.
        /// </summary>
        private readonly Dispatcher _dispatcher;

        public DelegateCommand(Action execute) : this(execute, null)
        {
        }

        public DelegateCommand(Action execute, Func<bool> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
            _dispatcher = Dispatcher.CurrentDispatcher;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute is null || _canExecute();
        }

        public void Execute(object parameter)
        {
            _execute();
        }

        public void RaiseCanExecuteChanged()
        {
            // Raises nothing when there is no predicate, because CanExecute then always returns
            // true, or when nobody has subscribed.
            if (!(_canExecute is null || CanExecuteChanged is null))
            {
                if (System.Threading.Thread.CurrentThread != _dispatcher.Thread)
                {
                    // Invoke is synchronous, so the calling thread blocks until the dispatcher
                    // thread has run the handlers.
                    _dispatcher.Invoke(CanExecuteChanged, this, EventArgs.Empty);
                }
                else
                {
                    CanExecuteChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
