/*
 * Wraps a WPF application around the given main window. The constructor builds the application,
 * merges the given XAML resource dictionaries, binds the window to its view model and makes it the
 * main window. Run shows that window and enters the dispatcher loop. While the loop runs, an
 * unhandled-exception handler logs errors and shows them in a popup. Activate brings the main
 * window back to the front.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using Ixdalin.BT.RPS.UI.Application.Views;
using Ixdalin.BT.RPS.UI.Common.Popup;
using Ixdalin.ST.RPS.CrossCutting.Log;
using Localization;

namespace Ixdalin.BT.RPS.UI.Application;

public class Application : IApplication
{
    private readonly System.Windows.Application _application;
    private readonly IPopupManager _popupManager;

    private readonly ILogger _logger;

    public Application(ApplicationViewModel viewModel, ApplicationWindow window, IEnumerable<string> xamls,
                       ILogger logger, IPopupManager popupManager)
    {
        _application = new System.Windows.Application();
        // Every XAML string becomes a merged dictionary of the application, so the window and its
        // views can resolve those resources as application-level resources.
        SetupResources(_application, xamls);
        _popupManager = popupManager;

        InitializeWindow(window, viewModel);

        _application.MainWindow = window;
        _logger = logger;
    }

    public void Run()
    {
        // The handler is attached only for the lifetime of the dispatcher loop and detached in the
        // finally block once Run returns or throws.
        _application.DispatcherUnhandledException += ApplicationDispatcherUnhandledException;
        try
        {
            _application.MainWindow?.Show();
            // Blocks until the application shuts down.
            _application.Run();
        }
        finally
        {
            _application.DispatcherUnhandledException -= ApplicationDispatcherUnhandledException;
        }
    }

    public void Activate()
    {
        // A minimized window is restored to Normal first, so that activation brings it back into
        // view.
        if (_application.MainWindow?.WindowState == WindowState.Minimized) _application.MainWindow.WindowState = WindowState.Normal;

        _application.MainWindow?.Activate();
    }

    private static void SetupResources(System.Windows.Application application, IEnumerable<string> xamls)
    {
        // Relative or absolute URIs are accepted; the list keeps the input order, and on duplicate
        // keys WPF uses the dictionary merged last.
        xamls.Select(xaml => new ResourceDictionary { Source = new Uri(xaml, UriKind.RelativeOrAbsolute) }).ToList()
             .ForEach(dictionary => application.Resources.MergedDictionaries.Add(dictionary));
    }

    private void InitializeWindow(ApplicationWindow window, ApplicationViewModel viewModel)
    {
        var state = viewModel.State;
        // The startup location is taken from the view model's state before the window is shown.
        window.WindowStartupLocation = state.StartupLocation;
        window.DataContext           = viewModel;
    }

    /// <summary>
    /// The handler is async void because it is an event handler; Handled is set before the first
    /// await, so the dispatcher sees it before the method yields.
    /// </summary>
    private async void ApplicationDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs exceptionEventArgs)
    {
        exceptionEventArgs.Handled = true; // do not exit application immediately
        this._logger.Error(exceptionEventArgs.Exception.ToString());
        // The full exception text, including the stack trace, goes to the log, while the user sees
        // only the exception message.
        var fatalMessage = new MessagePopup(Message.FatalError, exceptionEventArgs.Exception.Message, PopupDialog.MessageType.Error, PopupDialog.Result.Ok)
                           {
                               MinimumWidth      = 250,
                               MessageIdentifier = "application-exception",
                               ShowSave          = true
                           };
        await _popupManager.ShowDialog(fatalMessage);
    }
}
