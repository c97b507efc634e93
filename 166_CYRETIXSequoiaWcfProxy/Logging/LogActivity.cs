// The proxy's own PostSharp aspect, written from the attributes on the proxy methods (no file held it).
// PostSharp is not woven here (stubs/PostSharp): an aspect runs only when code hands it an args object.
using System;

namespace CYRETIX.Sequoia.WcfProxy.Logging
{
    /// <summary>Logs each call of the method it marks; <see cref="LoggerType"/> names where the activity log is kept.</summary>
    [Serializable]
    public class LogActivityAttribute : ProxyLogAspect
    {
        public LogActivityAttribute(Type loggerType)
        {
            LoggerType = loggerType;
        }

        public Type LoggerType { get; private set; }
    }
}

namespace CYRETIX.Sequoia.DataLayer.Logging.Loggers
{
    /// <summary>
    /// Written for the build (no file held it): the activity log kept in a database table, as LogActivity names it.
    /// Nothing here writes to a database: the proxy's aspects log through CYRETIX.Common.Logging.
    /// </summary>
    public class EventLoggerToDatabaseTableStorage
    {
    }
}
