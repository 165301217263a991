namespace Ixdalin.BT.RPS.UI.Application.Views
{
    #region Using Directives

    using System;
    using System.Windows;

    using Ixdalin.BT.RPS.UI.Common;
    using Ixdalin.BT.RPS.UI.Common.Commands;
    using Ixdalin.BT.RPS.UI.Common.Popup;
    using Ixdalin.BT.RPS.UI.HomePage.Views;

    using Localization;

    #endregion

    /// <summary>
    /// The view model for the main application window.
    /// </summary>
    public class ApplicationViewModel : ViewModelBase
    {
        #region Fields

        private Object _currentPage;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationViewModel"/> class.
        /// </summary>
        /// <param name="homeViewModel">The home view model.</param>
        /// <param name="popupManager">The popup manager used to display message boxes and other types of popups.</param>
        public ApplicationViewModel(HomeViewModel homeViewModel, IPopupManager popupManager)
        {
            this.HomeViewModel = homeViewModel;
            // Assigns the backing field and not CurrentPage, so no change notification fires
            // during construction; the window opens on the home page.
            this._currentPage = this.HomeViewModel;

            // Starts from the defaults, a 1280 by 800 window that is maximized and centred on
            // screen.
            this.State = new ApplicationWindowState();

            this.PopupManager = popupManager;

            // Fixed at 1 for the life of the instance, because the property has no setter.
            this.ScaleFactor = 1;

            // Bound to the home view model's configurations, so the command creates a
            // configuration even when another page is current. This needs a non-null home view
            // model whose Configurations is already set when this constructor runs.
            this.NewConfigurationCommand = new AsyncCommand(this.HomeViewModel.Configurations.CreateNewConfiguration);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The main window title.
        /// </summary>
        public String Title { get; set; } = Message.RemoteProgrammingSoftware;

        /// <summary>
        /// Gets the scale factor of the application window.
        /// </summary>
        public Double ScaleFactor { get; }

        /// <summary>
        /// Contains information about the current size, position and state of the application window.
        /// </summary>
        public ApplicationWindowState State { get; private set; }

        /// <summary>
        /// Gets the home view model. This represents the content in the main window when a configuration isn't opened.
        /// </summary>
        public HomeViewModel HomeViewModel { get; private set; }

        /// <summary>
        /// Gets the current  page view model.
        /// </summary>
        public Object CurrentPage
        {
            get => this._currentPage;
            set
            {
                this._currentPage = value;
                // Raise after the field is stored so bound views read the new page. It fires on
                // every assignment, including setting the same page again.
                this.OnPropertyChanged(nameof(this.CurrentPage));
            }
        }

        /// <summary>
        /// Gets the popup manager.
        /// </summary>
        public IPopupManager PopupManager { get; private set; }

        /// <summary>
        /// Gets a command to create a new configurations.
        /// </summary>
        public AsyncCommand NewConfigurationCommand { get; }

        #endregion
    }
}
