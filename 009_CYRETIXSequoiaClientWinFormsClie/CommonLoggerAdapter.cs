/*
 * Connects the composite application library's ILoggerFacade to the CYRETIX logging service, so
 * framework log calls land in the client's own log. Each call is sent to the logger level that
 * matches its Category.
 */
using System;
using CYRETIX.Common.Logging;
using Microsoft.Practices.Composite.Logging;

namespace CYRETIX.Sequoia.Client.WinFormsClient
{
    public class CommonLoggerAdapter : ILoggerFacade
    {
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(typeof (CommonLoggerAdapter));

        #region ILoggerFacade Members

        public void Log(string message, Category category, Microsoft.Practices.Composite.Logging.Priority priority)
        {
            // A Category other than these four matches no case, so its message is not logged.
            switch (category)
            {
                case Category.Debug:
                    m_Logger.Debug(message);
                    break;
                // Messages in the Exception category are written at Error level.
                case Category.Exception:
                    m_Logger.Error(message);
                    break;
                case Category.Info:
                    m_Logger.Info(message);
                    break;
                case Category.Warn:
                    m_Logger.Warn(message);
                    break;
            }
        }

        #endregion
    }
}
