/*
 * Base for toast click handlers. The caller assigns QueryParameters and then calls HandleClick,
 * which each subclass implements. Subclasses use the TryGetParameter overloads to read values by
 * name. The Guid and int overloads both call the string overload first, then parse the result, and
 * every failure is logged as a warning through the logger passed in by the subclass.
 */
namespace CYRETIX.Sequoia.Client.ToastNotifications.ClickHandlers
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Common.Logging;

    public abstract class ToastNotificationClickHandlerBase
        : IToastNotificationClickHandlerWrapper, IToastNotificationClickHandler
    {
        private readonly ILoggingService m_Logger;

        protected ToastNotificationClickHandlerBase(ILoggingService logger)
        {
            this.m_Logger = logger;
        }

        #region Implementation of ProcessUriWrapper

        /// <summary>
        /// This must be assigned before HandleClick. While it is null, every TryGetParameter call
        /// returns false.
        /// </summary>
        public Dictionary<string, string> QueryParameters { get; set; }

        public abstract void HandleClick();

        #endregion

        protected bool TryGetParameter(string parameterName, out string output)
        {
            // A missing key makes TryGetValue overwrite this with null, so on that path the caller
            // sees null rather than an empty string.
            output = string.Empty;
            if (this.QueryParameters == null)
            {
                this.m_Logger.Warn(log => log.Message("Query parameters null"));
                return false;
            }

            if (!this.QueryParameters.TryGetValue(parameterName, out output))
            {
                this.m_Logger.Warn(log => log.Message("Could not get parameter [{0}]", parameterName));
                return false;
            }

            return true;
        }

        protected bool TryGetParameter(string parameterName, out Guid output)
        {
            // If the value is not a Guid, for example "abc", TryParse leaves the output as
            // Guid.Empty and false is returned.
            output = Guid.Empty;
            string stringValue;
            if (!this.TryGetParameter(parameterName, out stringValue))
            {
                return false;
            }

            if (!Guid.TryParse(stringValue, out output))
            {
                this.m_Logger.Warn(log => log.Message("Could not parse Guid from value [{0}] for parameter [{1}]", stringValue, parameterName));
                return false;
            }

            return true;
        }

        /// <summary>
        /// For example, "42" yields 42. Values such as "4.2" or numbers beyond the int range fail
        /// to parse and leave the output at 0.
        /// </summary>
        protected bool TryGetParameter(string parameterName, out int output)
        {
            output = 0;
            string stringValue;
            if (!this.TryGetParameter(parameterName, out stringValue))
            {
                return false;
            }

            if (!int.TryParse(stringValue, out output))
            {
                this.m_Logger.Warn(log => log.Message("Could not parse int from value [{0}] for parameter [{1}]", stringValue, parameterName));
                return false;
            }

            return true;
        }
    }
}
