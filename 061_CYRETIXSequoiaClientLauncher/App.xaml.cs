/*
 * Enforces a single launcher per user session by holding a named mutex from startup until exit or
 * a crash. OnStartup tries to take the mutex and either continues normal startup or shuts down.
 * OnExit and the unhandled-exception handler both release it and log any failure. The mutex and
 * logger are static, shared by all three handlers.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Client.Launcher
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        ///     The logging service.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set in OnStartup and read by OnExit and the crash handler, which null-check it before
        /// releasing.
        /// </summary>
        private static Mutex m_InstanceMutex;

        // mutex specific to this program image
        private const string LauncherApplicationMutex = @"Local\{{162d3038-e945-4765-a046-06ca08627d1f}}";

        protected override void OnStartup(StartupEventArgs e)
        {
            AppDomain.CurrentDomain.UnhandledException += AppDomainUnhandledException;
            // The crash handler is subscribed first, so an exception thrown while creating the
            // mutex is still logged.
            m_InstanceMutex = new Mutex(false, LauncherApplicationMutex);

            try
            {
                
                //Only one instance of an application is allowed inside a user session
                if (m_InstanceMutex.WaitOne(3000, false))
                {
                    base.OnStartup(e);
                }
                else
                {
                    // The lock was not obtained within three seconds, so this instance shuts down.
                    Application.Current.Shutdown();
                }
            }
            catch (AbandonedMutexException)
            {
                Logger.Warn("The application was running in another process but the mutex was never released");
                // This thread now owns the abandoned mutex despite the exception, so startup
                // proceeds after logging.
                base.OnStartup(e);

                //Other than the exception there are no other indications of
                //successfull acquisition of mutex
            }
            catch (Exception ex)
            {
                // Any other failure is only logged, and base.OnStartup is not called on this path.
                Logger.Error(x => x.Message("An unexpected exception occured when trying to get a mutually exclusive lock for the launcher to run").Exception(ex));
            }
        }
        protected override void OnExit(ExitEventArgs e)
        {
            if (m_InstanceMutex != null)
            {
                try
                {
                    // Any exception from the release is logged so that base.OnExit still runs.
                    m_InstanceMutex.ReleaseMutex();
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("Unexpected exception occured when releasing the Mutex").Exception(ex));
                }
            }
            base.OnExit(e);
        }
        private void AppDomainUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed as object and need not be an Exception, hence the as-cast
            // and the separate message.
            var fatalException = e.ExceptionObject as Exception;
            if (fatalException != null)
            {
                Logger.Fatal(x => x.Message("The application has crashed!").Exception(fatalException));
            }
            else
            {
                Logger.Fatal(x => x.Message("The application has crashed but there are no exception details to report."));
            }
            if (m_InstanceMutex != null)
            {
                try
                {
                    m_InstanceMutex.ReleaseMutex();
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("Unexpected exception occured when releasing the Mutex").Exception(ex));
                }
            }
            Application.Current.Shutdown();
        }
    }
}
