using System;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Mpe.Common
{
    /// <summary>
    /// The message handler that the MPE's log calls are written against (<c>Logger.Debug(m => m("format", args))</c>, the
    /// Common.Logging callback form): it formats the message through the logging service's fluent message, so that an
    /// exception can follow (<c>m("...").Exception(ex)</c>).
    /// </summary>
    public delegate IFluentLoggingExceptionDetail LogMessageHandler(string format, params object[] args);

    /// <summary>
    /// The callback form of <see cref="ILoggingService"/>'s Debug, Info and Error that the MPE common classes call; written for the build.
    /// </summary>
    public static class LoggingServiceExtensions
    {
        public static void Debug(this ILoggingService logger, Action<LogMessageHandler> message)
        {
            logger.Debug(x => Write(message, x));
        }

        public static void Info(this ILoggingService logger, Action<LogMessageHandler> message)
        {
            logger.Info(x => Write(message, x));
        }

        public static void Error(this ILoggingService logger, Action<LogMessageHandler> message)
        {
            logger.Error(x => Write(message, x));
        }

        private static void Write(Action<LogMessageHandler> message, IFluentLoggingMessage fluentMessage)
        {
            message(fluentMessage.Message);
        }
    }
}
