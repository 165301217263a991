/*
 * Base for view models: OnPropertyChanged raises PropertyChanged, naming the calling member by
 * default, and does nothing without subscribers.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Ixdalin.BT.RPS.UI.Common
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
