/*
 * Ends a fluent logging call: the FluentLoggingInfo carries the target Common.Logging logger, the
 * level, the built message and any exception, and this part picks the matching logger method.
 */
namespace CYRETIX.Common.Logging
{
    public partial class FluentLogger
    {
        /// <summary>
        /// Hands the built message (and exception, if any) on to the Common.Logging logger at the requested level.
        /// </summary>
        private static void WriteToLog(FluentLoggingInfo info)
        {
            // A level outside these six cases writes nothing and raises no error.
            switch (info.LoggingLevel)
            {
                case LoggingLevel.Trace:
                    info.Logger.Trace(info.MessageToLog, info.ExceptionToLog);
                    break;
                case LoggingLevel.Debug:
                    info.Logger.Debug(info.MessageToLog, info.ExceptionToLog);
                    break;
                case LoggingLevel.Info:
                    info.Logger.Info(info.MessageToLog, info.ExceptionToLog);
                    break;
                case LoggingLevel.Warn:
                    info.Logger.Warn(info.MessageToLog, info.ExceptionToLog);
                    break;
                case LoggingLevel.Error:
                    info.Logger.Error(info.MessageToLog, info.ExceptionToLog);
                    break;
                case LoggingLevel.Fatal:
                    info.Logger.Fatal(info.MessageToLog, info.ExceptionToLog);
                    break;
            }
        }
    }
}
