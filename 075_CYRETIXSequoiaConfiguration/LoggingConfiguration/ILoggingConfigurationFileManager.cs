/*
 * Internal contract for logging configuration. It exposes five appender settings and a settable
 * global minimum level, and its Save reports success. INotifyPropertyChanged lets bound UI see
 * changes.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Configuration.LoggingConfiguration
{
    internal interface ILoggingConfigurationFileManager : INotifyPropertyChanged
    {
        LoggingAppenderSettings RollingLogFileAppender { get;}

        LoggingAppenderSettings XmlRollingLogFileAppender { get;}

        LoggingAppenderSettings ColouredConsoleFileAppender { get;}

        LoggingAppenderSettings OutputDebugStringAppender { get;}

        LoggingAppenderSettings EventLogAppender { get;}

        LoggingLevel GlobalMinimumLoggingLevel { get; set; }

        bool Save();
    }
}
