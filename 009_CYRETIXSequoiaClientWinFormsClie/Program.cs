/*
 * Starts the WinForms client. Main installs the fatal-error handlers, allows one running copy per
 * session through a named mutex, then calls RunApplication. RunApplication logs startup details,
 * sets up skins and the optional splash and trace windows, then bootstraps. The shell is stored in
 * Shell before the message loop runs, and the mutex is held until Main unwinds.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.WinFormsClient.Properties;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using FensaFen.UI.WinForms.PlatformControls;

namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    internal static class Program
    {
        /// <summary>
        /// The Local\ prefix scopes the mutex to the current logon session.
        /// </summary>
        private const string ApplicationMutex = @"Local\{{8BB89A46-CB4D-4894-BF38-9DCA00FB36F6}}";
        internal static readonly ILoggingService Logger;

        static Program()
        {
            var loggerFactory = new LoggerFactory();
            Logger = loggerFactory.GetLoggingService(typeof(Program));
        }
        /// <summary>
        /// Set just before Application.Run; FatalErrorDialog uses it as its parent window.
        /// </summary>
        internal static Form Shell { get; set; }

        [STAThread]
        private static void Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += FatalExceptionHandler.OnUnhandledException;
            Application.ThreadException += FatalExceptionHandler.Handle;
            // Only a single /delayLoad argument, matched without regard to case, delays startup by
            // two seconds.
            if (args.Length == 1 && args[0].Equals("/delayLoad", StringComparison.CurrentCultureIgnoreCase))
            {
                Thread.Sleep(2000);
            }

            // Get an application mutex to prevent multiple copies of the application from running at the same time
            using (Mutex mutex = new Mutex(false, ApplicationMutex))
            {
                bool applicationMutexLocked = false;
                try
                {
                    try
                    {
                        // Waits up to 200 ms; false means another instance owns the mutex, so that
                        // instance is activated and this process exits.
                        applicationMutexLocked = mutex.WaitOne(200, false);
                        if (!applicationMutexLocked)
                        {
                            ApplicationActivator.ActivateApplicationInstance("CYRETIX Sequoia");
                            return;
                        }
                    }
                    catch (AbandonedMutexException)
                    {
                        // The previous owner ended without releasing the mutex, and the wait still
                        // grants ownership, so it counts as acquired.
                        applicationMutexLocked = true;
                    }

                    // Blocks for the life of the message loop, which keeps the mutex owned while
                    // the application runs.
                    RunApplication(args);

                }
                catch (Exception exc)
                {
                    // Startup failures, including bootstrapper failures, go to the same fatal
                    // handler as unhandled exceptions.
                    FatalExceptionHandler.Handle(exc);
                }
                finally
                {
                    // ReleaseMutex throws if this thread does not own the mutex, so it is released
                    // only when the wait succeeded.
                    if (applicationMutexLocked)
                    {
                        mutex.ReleaseMutex();
                    }
                }

            }
        }

        private static void RunApplication(string[] args)
        {
            Logger.InfoFormat("CYRETIX Sequoia v{0}", Assembly.GetExecutingAssembly().GetName().Version);
            Logger.InfoFormat("(c){0} Example Vendor Ltd.", DateTime.Now.Year);
            Logger.Info("Website: http://www.vendor.example/");
            Logger.Info("------------------------------------------");

            LogEnvironmentInfo();

            //Initialise skinning for the DevExpress components
            RegisterSkins();
            SkinManager.EnableFormSkins();
            // The skin name is read from the user settings.
            UserLookAndFeel.Default.SetSkinStyle(Settings.Default.Theme);

            var argsDictionary = new CommandLineParametersDictionary(args);

            // Named switches are looked up in the parsed arguments; nosplash skips the splash
            // screen, and trace opens a trace viewer.
            if (!argsDictionary.IsParameterPresent("nosplash"))
            {
                SplashScreen.Show();
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (argsDictionary.IsParameterPresent("trace"))
            {
                TraceViewerForm traceViewerForm = new TraceViewerForm();
                traceViewerForm.Show();
            }

            BootStrapSequoia();
        }

        private static void BootStrapSequoia()
        {
            var sequoiaBootstrapper = new SequoiaBootstrapper();

            // When Run returns false, only the splash is closed, and Main returns without starting
            // a message loop.
            bool runSuccessful = sequoiaBootstrapper.Run();
            if (runSuccessful)
            {
                ApplicationExecute(sequoiaBootstrapper);
            }
            else
            {
                SplashScreen.CloseForm();
            }
        }

        private static void ApplicationExecute(SequoiaBootstrapper sequoiaBootstrapper)
        {
            Shell = sequoiaBootstrapper.Shell;
            Application.Run(sequoiaBootstrapper.Shell);
        }

        private static void RegisterSkins()
        {
            // register the Office and Bonus skins
            OfficeSkins.Register();
            BonusSkins.Register();
        }

        private static void LogEnvironmentInfo()
        {
            Logger.Info(" -=*   Environment info   *=-");
            // Each environment line is logged between the start and end markers.
            foreach (var info in EnvironmentInfo.GetEnvironmentInfo())
            {
                Logger.Info(info);
            }
            Logger.Info(" -=* End environment info *=-");
        }
    }
}
