/*
 * Describes one menu entry for binding: its name, automation id, command, icon, tooltip, enabled
 * state and optional child entries. It implements IDeferLoading<MenuItemModel>, and
 * ConfigurationModel calls Load on its items when a drop-down opens.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using System.Windows.Media.Imaging;

using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.UI.Common;

namespace Ixdalin.BT.RPS.UI.HomePage.Models
{
    public class MenuItemModel : ViewModelBase, IDeferLoading<MenuItemModel>
    {
        /// <summary>
        /// Defaults to false, so a new entry is disabled until IsEnabled is set.
        /// </summary>
        private bool _isEnabled;

        private string _toolTip;

        private BitmapImage _menuIcon;

        public string AutomationId { get; set; }

        public string Name { get; set; }

        public ICommand Command { get; set; }

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }

            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }

        public string ToolTip
        {
            get
            {
                return _toolTip;
            }

            set
            {
                // Raises the notification on every set, even when the text is unchanged; MenuIcon
                // does the same.
                _toolTip = value;
                OnPropertyChanged("ToolTip");
            }
        }

        public BitmapImage MenuIcon
        {
            get
            {
                return _menuIcon;
            }

            set
            {
                _menuIcon = value;
                OnPropertyChanged("MenuIcon");
            }
        }

        /// <summary>
        /// MenuItems, IsLoaded and ComputeAction are plain auto-properties that raise no change
        /// notification, so replacing them does not by itself update bound views.
        /// </summary>
        public ObservableCollection<MenuItemModel> MenuItems { get; set; }

        public bool IsLoaded { get; set; }

        public Action<MenuItemModel> ComputeAction { get; set; }
    }
}
