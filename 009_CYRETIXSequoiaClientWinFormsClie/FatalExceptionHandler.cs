using System;
using System.Threading;
using CYRETIX.Common.Winforms;

namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    internal static class FatalExceptionHandler
    {
        private const string GenericUnrecoverableErrorMessage = "An unrecoverable error has occurred and Sequoia needs to shut down. \nThe error details has been written to the application logfile. \n\nIf this error persists please report it to the CYRETIX helpdesk.";
        private const string GenericErrorTitle = "Unrecoverable error";

        internal static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            var exception = e.ExceptionObject as Exception;
            if (exception == null)
                exception = new NotSupportedException("Unhandled exception doesn't derive from System.Exception: " + e.ExceptionObject);
            Handle(exception);
        }

        /// <summary>
        /// Logs the exception and shows the user feedback screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="unhandledExceptionEventArgs"></param>
        internal static void Handle(object sender, UnhandledExceptionEventArgs unhandledExceptionEventArgs)
        {
            if (unhandledExceptionEventArgs.IsTerminating)
            {
                try
                {
                    Program.Logger.Fatal(string.Format("An unhandled exception has occurred. {0}", unhandledExceptionEventArgs.ExceptionObject));
                    PromptUserFeedback();
                }
                catch { }
            }
            else
            {
                try
                {
                    Program.Logger.Error(string.Format("An unhandled exception has occurred. {0}",unhandledExceptionEventArgs.ExceptionObject));
                }
                catch { }
            }
        }

        /// <summary>
        /// Displays the fatal error feedback screen
        /// </summary>
        private static void PromptUserFeedback()
        {
            var feedback = FatalErrorDialog.ShowFatalErrorDialog(Program.Shell);
            if (feedback != null && !string.IsNullOrEmpty(feedback.InitialFeedback))
            {
                Program.Logger.Fatal(string.Format("User feedback: [{0}]", feedback.InitialFeedback));
            }
        }

        /// <summary>
        /// Logs and swallows the exception, then prompts for the feedback screen
        /// </summary>
        /// <param name="exception"></param>
        internal static void Handle(Exception exception)
        {
            try
            {
                Program.Logger.Fatal(string.Format("An unexpected exception has occurred. The exception has been caught and swallowed {0}", exception));
                PromptUserFeedback();
            }
            catch { }
        }

        /// <summary>
        /// Swallows exceptions. Objects that are in use elsewhere are only logged, without prompting for the feedback screen,
        /// so Sequoia runs gracefully when the entity framework objects are locked and then accessed whilst
        /// it is being marshalled back to the GUI thread. Any other exception prompts for the feedback screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal static void Handle(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                if (e?.Exception != null && e.Exception.ToString().IndexOf("Object is currently in use elsewhere", StringComparison.InvariantCultureIgnoreCase) > -1)
                {
                    Program.Logger.Error(x => x.Message("The following exception was thrown on a backgroud thread. The exception has been caught and swallowed.")
                        .Exception(e.Exception));
                }
                else
                {
                    Program.Logger.Fatal(
                        $"An unexpected threading exception has occurred. The exception has been caught and swallowed. {e.Exception}");
                    PromptUserFeedback();
                }
            }
            catch
            {
            }
        }
    }
}
