namespace Ixdalin.BT.RPS.UI.Application.Views
{
    using System;
    using System.Windows;

    /// <summary>
    /// Stores information about the current size, position and state of the application window.
    /// </summary>
    public class ApplicationWindowState
    {
        #region Properties

        /// <summary>
        /// Gets or sets the distance between the window's top edge and the desktop.
        /// </summary>
        public Double Top { get; set; }

        /// <summary>
        /// Gets or sets the distance between the window's left edge and the desktop.
        /// </summary>
        public Double Left { get; set; }

        /// <summary>
        /// Gets or sets the height of the window.
        /// </summary>
        public Double Height { get; set; } = 800;

        /// <summary>
        /// Gets or sets the width of the window.
        /// </summary>
        public Double Width { get; set; } = 1280;

        /// <summary>
        /// Gets or sets the window state.
        /// </summary>
        public WindowState State { get; set; } = WindowState.Maximized;

        /// <summary>
        /// Gets or sets the window's startup location.
        /// </summary>
        public WindowStartupLocation StartupLocation { get; set; } = WindowStartupLocation.CenterScreen;

        #endregion
    }
}
