/*
 * A WPF window, bound to itself, shows a status line while a thread-pool worker runs the launch
 * steps in order: switch to a running client if there is one, update the launcher, update the
 * client, then start the client. The worker reports through UpdateStatus, which moves the text
 * onto the UI thread. Whatever happens, the finally block shuts the application down on the UI
 * thread. Just before the client starts, the window is moved to the bottom of the z-order.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Client.Launcher
{
    public partial class MainWindow : INotifyPropertyChanged
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private string m_Status;
        /// <summary>
        /// Handle value 1 means bottom of the z-order; the flags keep size, position and activation
        /// unchanged.
        /// </summary>
        private static readonly IntPtr HWND_BOTTOM = new IntPtr(1);
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        private const uint SWP_NOACTIVATE = 0x0010;

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        private static extern Boolean SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        public string Status
        {
            get { return m_Status; }
            set
            {
                m_Status = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Status));
            }
        }
        public MainWindow()
        {
            this.InitializeComponent();
            // Binding to itself lets the XAML read Status.
            this.DataContext = this;

            Logger.Debug("Queueing update action on background thread...");
            // Running on the thread pool lets the constructor return and the window render while
            // the network calls block.
            ThreadPool.QueueUserWorkItem(CheckAndUpgradeAsync);
        }

        private void CheckAndUpgradeAsync(object state)
        {
            try
            {
                var sequoiaLocation = new ClientAppFolderPathImpl();
                var currentDownloadFolder = sequoiaLocation.GetClientAppFolderPath();
                
                var processChecker = new ClientProcessChecker(UpdateStatus);

                // Any result other than NoAction ends the sequence, and finally then shuts the
                // launcher down.
                if (processChecker.SwitchToExisting() != UpdateAction.NoAction)
                {
                    return;
                }

                var launcherUpdater = new LauncherUpdater(UpdateStatus, currentDownloadFolder);

                if (launcherUpdater.UpdateLauncher() != UpdateAction.NoAction)
                {
                    return;
                }

                var clientUpdater = new ClientUpdater(UpdateStatus, currentDownloadFolder);

                clientUpdater.UpdateClient();

                UpdateStatus("Starting Sequoia...", 0);

                // Topmost and the window handle must be used on the UI thread; Invoke blocks until
                // they are done.
                this.Dispatcher.Invoke(DispatcherPriority.Send, new Action(() =>
                {
                    this.Topmost = false;
                    SetBottom(this);
                }));

                new ProcessStarter().StartProcess(clientUpdater.ClientExecutablePath);

                Thread.Sleep(Constants.LaunchApplicationDelay);
            }
            catch (EndpointNotFoundException ex)
            {
                // With no server endpoint, the message stays up for ErrorDelay (5000 ms) before
                // shutdown.
                Logger.Error(r => r.Message("Unable to communicate with server.").Exception(ex));
                UpdateStatus("Server not available...", Constants.ErrorDelay);
            }
            catch (Exception ex)
            {
                // Other exceptions are only logged; the status text is not changed.
                Logger.Error(r => r.Message("An unexpected exception occured and the application will terminate.").Exception(ex));
            }
            finally
            {
                Logger.Debug("Exiting normally...");
                this.Dispatcher.Invoke(DispatcherPriority.Send, new Action(() => Application.Current.Shutdown()));
            }
        }

        public static void SetBottom(Window window)
        {
            SetWindowPos(new WindowInteropHelper(window).Handle, HWND_BOTTOM, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOACTIVATE);
        }

        private void UpdateStatus(string updateText, int wait)
        {
            var action = new Action(() =>
            {
                Status = updateText;
                txtStatus.UpdateLayout();
            });

            // Invoke is synchronous, so the text is shown before any following sleep; UpdateLayout
            // forces the layout pass right away.
            this.Dispatcher.Invoke(DispatcherPriority.Send, action);

            // A nonzero wait marks an error: it is logged at error level and the worker sleeps so
            // the message can be read.
            if (wait > 0)
            {
                Logger.Error(updateText);
                Thread.Sleep(wait);
            }
            else
            {
                Logger.Debug(updateText);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
