namespace Ixdalin.BT.RPS.UI.Common.Commands
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Input;

    /// <summary>
    /// Base of AsyncCommand and AsyncCommand&lt;T&gt;: Execute hands the parameter on to ExecuteAsync;
    /// CanExecuteChanged follows WPF's requery of commands.
    /// </summary>
    public abstract class AsyncCommandBase : IAsyncCommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public abstract bool CanExecute(object parameter);

        public abstract Task ExecuteAsync(object parameter);

        public async void Execute(object parameter)
        {
            await ExecuteAsync(parameter);
        }
    }
}
