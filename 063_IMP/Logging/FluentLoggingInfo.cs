/*
 * Holds the logger, level, message and exception for one fluent logging call; FluentLoggingBuilder
 * fills in the message and the exception.
 */
using System;
using Common.Logging;

namespace CYRETIX.Common.Logging
{
    internal class FluentLoggingInfo
    {
        #region Properties

        public ILog Logger { get; set; }
        public LoggingLevel LoggingLevel { get; set; }
        public string MessageToLog { get; set; }
        public Exception ExceptionToLog { get; set; }

        #endregion
    }
}
