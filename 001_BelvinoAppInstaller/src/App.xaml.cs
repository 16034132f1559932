/*
 * Sets the application to exit when its main window closes and sends any unhandled UI-thread
 * exception to a handler that logs it, shows it in a modal alert and then shuts the application
 * down.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using Belvino.AppInstaller.Common;

namespace Belvino.AppInstaller
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            this.ShutdownMode = ShutdownMode.OnMainWindowClose;

            Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;
        }

        private void Current_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            string unknown_error_message = string.Format("\nUnknown Exception:\n{0}", e.Exception.Message);
            // If logging itself throws, that failure is shown in its own alert first, and the
            // original error is still shown afterwards.
            try
            {
                Logger.WriteLog(unknown_error_message, e.Exception);
            }
            catch (Exception logEx)
            {
                AlertWindow logWindow = new AlertWindow(logEx, logEx.Message, null) { Owner = this.MainWindow, WindowStartupLocation = WindowStartupLocation.CenterOwner };
                logWindow.ShowDialog();
            }

            AlertWindow alertWindow = new AlertWindow(e.Exception, e.Exception.Message, null) { Owner = this.MainWindow, WindowStartupLocation = WindowStartupLocation.CenterOwner };
            alertWindow.ShowDialog();

            // Marked handled so WPF does not end the process on its own; shutdown is then
            // requested explicitly once the user has closed the alert.
            e.Handled = true;
            Application.Current.Shutdown();
        }
    }
}
