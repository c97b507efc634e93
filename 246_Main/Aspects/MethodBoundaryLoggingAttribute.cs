/*
 * Traces entry to and exit from woven methods, and exceptions other than FaultException, through a
 * logging service for the method's declaring type. Methods whose names contain get_ or set_ are
 * skipped on entry and exit. Each hook catches its own errors and passes them to a static fallback
 * logger. If that logger also throws, the error is written to the console instead.
 */
namespace CYRETIX.Sequoia.Common.AopPatterns.Aspects
{
    using System;
    using System.ServiceModel;
    using CYRETIX.Common.Logging;
    using PostSharp.Aspects;

    [Serializable]
    public class MethodBoundaryLoggingAttribute : OnMethodBoundaryAspect
    {
        /// <summary>
        /// A static logger for this aspect type, used only to report failures inside the aspect
        /// itself.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(MethodBoundaryLoggingAttribute));
        /// <summary>
        /// Created lazily from the first declaring type this aspect instance logs for; later
        /// messages from the same instance reuse it.
        /// </summary>
        private ILoggingService m_LoggingService;

        public override void OnEntry(MethodExecutionArgs args)
        {
            try
            {
                base.OnEntry(args);
                // Contains rather than StartsWith, so any method with get_ or set_ anywhere in its
                // name is skipped, not only property accessors.
                if (args.Method.Name.Contains("get_") || args.Method.Name.Contains("set_")) return;
                LogMessage(args.Method.DeclaringType, "Entering: [{0}]", args.Method);
            }
            catch (Exception ex)
            {
                SafelyLogError("Unexpected exception occurred in 'OnEntry'", ex);
            }
        }

        public override void OnExit(MethodExecutionArgs args)
        {
            try
            {
                base.OnExit(args);
                if (args.Method.Name.Contains("get_") || args.Method.Name.Contains("set_")) return;
                LogMessage(args.Method.DeclaringType, "Exiting: [{0}]", args.Method);
            }
            catch (Exception ex)
            {
                SafelyLogError("Unexpected exception occurred in 'OnExit'", ex);
            }
        }

        public override void OnException(MethodExecutionArgs args)
        {
            try
            {
                base.OnException(args);

                // Do not log service fault exceptions
                if (!(args.Exception is FaultException))
                    LogMessage(args.Method.DeclaringType, "Exeception occurred in method [{0}], message [{1}]", args.Method, args.Exception);
            }
            catch (Exception ex)
            {
                SafelyLogError("Unexpected exception occurred in 'OnException'", ex);
            }
        }

        private void LogMessage(Type declaringType, string messageToLog, params object[] format)
        {
            try
            {
                if (m_LoggingService == null)
                {
                    m_LoggingService = new LoggerFactory().GetLoggingService(declaringType);
                }
                // The params array fills the placeholders, so {0} is the MethodBase and, for
                // exceptions, {1} is the exception.
                m_LoggingService.TraceFormat(messageToLog, format);
            }
            catch (Exception ex)
            {
                SafelyLogError("Unexpected error occurred when logging message", ex);
            }
        }

        private void SafelyLogError(string messageToLog, Exception exception)
        {
            try
            {
                Logger.Error(x => x.Message(messageToLog).Exception(exception));
            }
            catch (Exception ex)
            {
                // A last resort when the fallback logger throws, reporting the logging error
                // together with the message and exception that were being logged.
                Console.WriteLine(
                    string.Format(
                        "Exception caught while logging an error [{0}] - original message being logged was [{1}] and the original error [{2}]",
                        ex, messageToLog, exception));
            }
        }
    }
}
