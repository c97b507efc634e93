/*
 * Logs exceptions that reach the top of the process or the UI thread. Program.Main attaches
 * OnUnhandledException to AppDomain.UnhandledException and the ThreadExceptionEventArgs overload
 * of Handle to Application.ThreadException. Every logging call sits inside an empty catch, so a
 * failing logger cannot raise a second exception from within a handler.
 */
using System;
using System.Threading;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Diagnostics;
namespace CYRETIX.Sequoia.Server.Installer
{
    internal static class FatalExceptionHandler
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Public
        internal static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is typed object because a thrown value need not derive from
            // Exception; such a value is wrapped, its text kept in the message, so Handle always
            // receives an Exception.
            var exception = e.ExceptionObject as Exception;
            if (exception == null)
            {
                exception = new NotSupportedException("Unhandled exception doesn't derive from System.Exception: " + e.ExceptionObject);
            }

            Handle(exception);
        }

        internal static void Handle(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            // IsTerminating true means the process ends after this event, so the entry is logged
            // as Fatal; otherwise as Error.
            if (unhandledExceptionEventArgs.IsTerminating)
            {
                try
                {
                    Logger.Fatal(string.Format("An unhandled exception has occurred. {0}", unhandledExceptionEventArgs.ExceptionObject));
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    Logger.Error(string.Format("An unhandled exception has occurred. {0}", unhandledExceptionEventArgs.ExceptionObject));
                }
                catch
                {
                }
            }
        }

        internal static void Handle(Exception exception)
        {
            try
            {
                Logger.Fatal(string.Format("An unexpected exception has occurred. The exception has been caught and swallowed {0}", exception));
			}
			catch
			{
			}
		}

        internal static void Handle(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                // A thread exception whose text contains "Object is currently in use elsewhere" is
                // logged as Error with the exception attached; any other is logged as Fatal.
                // Neither is rethrown, and with this handler attached WinForms keeps the message
                // loop running.
                if (e?.Exception != null && e.Exception.ToString().IndexOf("Object is currently in use elsewhere", StringComparison.InvariantCultureIgnoreCase) > -1)
                {
                    Logger.Error(x => x.Message("The following exception was thrown on a background thread. The exception has been caught and swallowed.").Exception(e.Exception));
                }
                else
                {
                    Logger.Fatal(string.Format("An unexpected threading exception has occurred. The exception has been caught and swallowed. {0}", e.Exception));
                }
            }
            catch
            {
            }
        }
        #endregion
    }
}
