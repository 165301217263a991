/*
 * Holds one configuration's display state for binding and raises change notifications through the
 * base class for most of its properties. A single enabled flag gates the upgrade and convert
 * menus. Their computed enabled properties combine that flag with whether each menu list has
 * entries, and setting IsEnabled re-raises both. Opening the drop-down marks the configuration as
 * selected and starts loading every upgrade and convert menu item on background tasks.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.UI.Common;

namespace Ixdalin.BT.RPS.UI.HomePage.Models
{
    public class ConfigurationModel : ViewModelBase
    {
        /// <summary>
        /// Starts as true, so a new configuration and its menus count as enabled until IsEnabled is
        /// set to false.
        /// </summary>
        private bool _isEnabled = true;

        private Guid _configurationId;

        private string _configurationName;

        private string _accountVersion;

        private int _accountVersionIndex;

        private string _description;

        private DateTime _lastModified;

        private bool _isFavorite;

        private ObservableCollection<MenuItemModel> _upgradeTo;

        private ObservableCollection<MenuItemModel> _convertTo;

        private bool _isSelected;

        private bool _isDropDownMenuOpening;

        public Guid ConfigurationId
        {
            get
            {
                return _configurationId;
            }

            set
            {
                // Stores only a changed value, and raises no change notification, unlike the other
                // settable properties here.
                if (value != _configurationId)
                {
                    _configurationId = value;
                }
            }
        }

        public string ConfigurationName
        {
            get
            {
                return _configurationName;
            }

            set
            {
                if (value != _configurationName)
                {
                    _configurationName = value;
                    OnPropertyChanged("ConfigurationName");
                }
            }
        }

        public string AccountVersion
        {
            get
            {
                return _accountVersion;
            }

            set
            {
                if (value != _accountVersion)
                {
                    _accountVersion = value;
                    OnPropertyChanged("AccountVersion");
                }
            }
        }

        public int AccountVersionIndex
        {
            get
            {
                return _accountVersionIndex;
            }

            set
            {
                if (value != _accountVersionIndex)
                {
                    _accountVersionIndex = value;
                    OnPropertyChanged("AccountVersionIndex");
                }
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                if (value != _description)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        public DateTime LastModified
        {
            get
            {
                return _lastModified;
            }

            set
            {
                if (value != _lastModified)
                {
                    _lastModified = value;
                    OnPropertyChanged("LastModified");
                }
            }
        }

        public bool IsFavorite
        {
            get
            {
                return _isFavorite;
            }

            set
            {
                if (_isFavorite == value)
                {
                    return;
                }

                _isFavorite = value;
                OnPropertyChanged("IsFavorite");
            }
        }

        public ObservableCollection<MenuItemModel> UpgradeTo
        {
            get
            {
                return _upgradeTo;
            }

            set
            {
                if (value != _upgradeTo)
                {
                    _upgradeTo = value;
                    OnPropertyChanged("UpgradeTo");
                }
            }
        }

        public ObservableCollection<MenuItemModel> ConvertTo
        {
            get
            {
                return _convertTo;
            }

            set
            {
                if (value != _convertTo)
                {
                    _convertTo = value;
                    OnPropertyChanged("ConvertTo");
                }
            }
        }

        public bool IsUpgradeToEnabled
        {
            get
            {
                // A null list leaves the menu governed by IsEnabled alone, while a list that is
                // present also needs at least one entry. For example, enabled with an empty list
                // gives false, enabled with a null list gives true, and disabled always gives
                // false.
                return UpgradeTo != null ? _isEnabled && UpgradeTo.Any() : _isEnabled;
            }

            // The assigned value is discarded. Assigning only raises the notification, so bindings
            // re-read the computed getter.
            private set
            {
                OnPropertyChanged("IsUpgradeToEnabled");
            }
        }

        public bool IsConvertToEnabled
        {
            get
            {
                // Same rule as IsUpgradeToEnabled, applied to the ConvertTo list.
                return ConvertTo != null ? _isEnabled && ConvertTo.Any() : _isEnabled;
            }

            private set
            {
                OnPropertyChanged("IsConvertToEnabled");
            }
        }

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }

            // Stores the value and notifies on every assignment, even an unchanged one. It then
            // assigns both computed menu flags so that their notifications fire too; the value
            // passed to them does not matter.
            set
            {
                _isEnabled = value;
                OnPropertyChanged("IsEnabled");

                IsConvertToEnabled = _isEnabled;
                IsUpgradeToEnabled = _isEnabled;
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }

        public bool IsDropDownMenuOpening
        {
            get
            {
                return _isDropDownMenuOpening;
            }

            set
            {
                // Only a change of state does anything, so a repeated open does not start the
                // loads again.
                if (_isDropDownMenuOpening == value)
                {
                    return;
                }

                _isDropDownMenuOpening = value;
                // Closing (false) just records the value. No notification is raised and nothing is
                // loaded.
                if (!value)
                {
                    return;
                }

                // Opening selects this configuration, which affects export, since
                // ConfigurationsImportExport counts selected items.
                IsSelected = true;
                // Both lists must be non-null here, because foreach over a null collection throws
                // NullReferenceException. Each item's Load call runs on its own thread-pool task
                // that is not awaited, so the setter returns at once and the loads may finish in
                // any order. Each lambda captures its own item, because C# foreach declares a
                // fresh variable on every pass.
                foreach (MenuItemModel menuItemModel in _upgradeTo)
                {
                    Task.Factory.StartNew(() => menuItemModel.Load());
                }

                foreach (MenuItemModel menuItemModel in _convertTo)
                {
                    Task.Factory.StartNew(() => menuItemModel.Load());
                }
            }
        }
    }
}
