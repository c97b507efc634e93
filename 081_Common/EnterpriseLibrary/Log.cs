/*
 * Passes log calls that carry a priority on to the CYRETIX logging service, through one logger
 * shared by every method.
 */
using System;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Common.EnterpriseLibrary {

    /// <summary>
    /// Writes log entries of the given priority to the CYRETIX logging service.
    /// </summary>
    public static class Log {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(Log));

        public static void WriteErrorEntry(string message, Priority priority) {
            // The priority is written in brackets ahead of the message, so entries of different
            // priorities can be told apart in one log.
            Logger.ErrorFormat("[{0}] {1}", priority, message);
        }

        public static void WriteErrorEntry(string message, Exception exception) {
            // This overload writes no priority tag.
            Logger.Error(message, exception);
        }

        public static void WriteErrorEntry(string message, Exception exception, Priority priority) {
            Logger.Error(string.Format("[{0}] {1}", priority, message), exception);
        }

        public static void WriteDebugEntry(string message, Priority priority) {
            Logger.DebugFormat("[{0}] {1}", priority, message);
        }
    }
}
