using System;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Client.Launcher
{
    public class ClientProcessChecker
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly Action<string, int> m_NotificationCallback;

        public ClientProcessChecker(Action<string, int> notificationCallback)
        {
            m_NotificationCallback = notificationCallback;
        }

        public UpdateAction SwitchToExisting()
        {
            if (IsApplicationAlreadyRunning())
            {
                Logger.Debug("Activating another instance of Sequoia client...");
                ApplicationActivator.ActivateApplicationInstance("CYRETIX Sequoia");
                m_NotificationCallback.Invoke("Already running...", 0);

                return UpdateAction.Close;
            }

            return UpdateAction.NoAction;
        }

        private bool IsApplicationAlreadyRunning()
        {
            Logger.Debug("Attempting to lock using the Winforms client mutex to determine if the application is already running");
            m_NotificationCallback.Invoke("Check for Sequoia Client...", 0);
            using (var mutex = new System.Threading.Mutex(false, @"Local\{{8BB89A46-CB4D-4894-BF38-9DCA00FB36F6}}"))
            {
                var i_Lock = false;
                try
                {
                    i_Lock = mutex.WaitOne(200, false);
                    // If the lock fails, application is already running
                    if (!i_Lock)
                    {
                        Logger.Debug("Application is already running");
                        return true;
                    }
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    // abandoned mutexes are considered owned, so we're good
                    i_Lock = true;
                }
                finally
                {
                    if (i_Lock)
                    {
                        // need to release the mutex, if we acquired it, otherwise it will be
                        // retained until the application quits, which will make it easier for us
                        // to actually detect that we're already running via the above lock approach.
                        mutex.ReleaseMutex();
                    }
                }
                Logger.Debug("Application is not currently running");
                return false;
            }
        }
    }
}
