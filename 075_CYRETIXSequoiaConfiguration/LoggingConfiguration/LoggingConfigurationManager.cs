/*
 * Chooses a file manager for a logging configuration file by its name, forwards the appender and
 * global level settings to it, checks that no enabled appender's minimum level exceeds its
 * maximum, and saves only when that check finds nothing. A file whose name ends in log4net.cfg, in
 * any case, goes to LooseLoggingFileManager; any other existing file goes to
 * ApplicationConfigFileManager. Appender properties return the file manager's own objects, so
 * callers edit them in place. Global level changes pass through, and the file manager's change
 * event is re-raised from here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;

using CYRETIX.Common.FileSystem;

using CYRETIX.Common.Logging;

using CYRETIX.Sequoia.Configuration.Properties;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Configuration.LoggingConfiguration
{
    /// <summary>
    /// Manages reading/reportimg the logging configuration from a configuration file.
    /// </summary>
    public class LoggingConfigurationManager : INotifyPropertyChanged
    {
        /// <summary>
        /// Assigned once in the constructor; a constructed instance always has one.
        /// </summary>
        private readonly ILoggingConfigurationFileManager m_FileManager;

        /// <summary>
        /// Gets the rolling log file appender setting.
        /// </summary>
        public LoggingAppenderSettings RollingLogFileAppender
        {
            get
            {
                return m_FileManager.RollingLogFileAppender;
            }
        }

        /// <summary>
        /// Returns the file manager's object, which ApplicationConfigFileManager leaves disabled.
        /// </summary>
        public LoggingAppenderSettings XmlRollingLogFileAppender
        {
            get
            {
                return m_FileManager.XmlRollingLogFileAppender;
            }
        }

        /// <summary>
        /// Gets the coloured console file appender setting.
        /// </summary>
        public LoggingAppenderSettings ColouredConsoleFileAppender
        {
            get
            {
                return m_FileManager.ColouredConsoleFileAppender;
            }
        }

        /// <summary>
        /// Gets the output debug string appender setting.
        /// </summary>
        public LoggingAppenderSettings OutputDebugStringAppender
        {
            get
            {
                return m_FileManager.OutputDebugStringAppender;
            }
        }

        /// <summary>
        /// Gets the event log appender setting.
        /// </summary>
        public LoggingAppenderSettings EventLogAppender
        {
            get
            {
                return m_FileManager.EventLogAppender;
            }
        }

        /// <summary>
        /// Gets or sets the global minimum logging level.
        /// </summary>
        public LoggingLevel GlobalMinimumLoggingLevel
        {
            get
            {
                return m_FileManager.GlobalMinimumLoggingLevel;
            }
            set
            {
                m_FileManager.GlobalMinimumLoggingLevel = value;
            }
        }

        public LoggingConfigurationManager(string fileName)
        {
            // Checks existence first so a missing file fails with FileNotFoundException carrying
            // the path, before either file manager tries to load it.
            if (!new FileWrapper(fileName).Exists) throw new FileNotFoundException("logging configuration file not found",fileName);
            
            // Invariant upper-casing keeps the match independent of the current culture:
            // "Log4Net.cfg" becomes "LOG4NET.CFG" and matches, while "app.exe.config" falls
            // through to the application config manager.
            if (fileName.ToUpper(CultureInfo.InvariantCulture).EndsWith("LOG4NET.CFG"))
            {
                m_FileManager = new LooseLoggingFileManager(fileName);
            }
            else
            {
                m_FileManager = new ApplicationConfigFileManager(fileName);
            }

            // Only GlobalMinimumLoggingLevel notifications are forwarded, in
            // OnFileManagerPropertyChanged.
            m_FileManager.PropertyChanged += OnFileManagerPropertyChanged;
        }

        #region Save settings to document
        /// <summary>
        /// Save the configuration 
        /// </summary>
        public bool Save()
        {
            // Validation runs on each save, and any error returns false without touching the file;
            // a failed file write also returns false, so callers must use GetErrorList to tell the
            // two apart.
            if(GetErrorList().Count == 0)
                return m_FileManager.Save();

            return false;
        }
        #endregion

        #region Verify and produce error message list
        /// <summary>
        /// Determines whether any settings are in error.
        /// </summary>
        public Collection<string> GetErrorList()
        {
            // Errors are gathered from all five appenders in order, at most one per appender.
            List<string> errorList = new List<string>();

            errorList.AddRange(ValidateSetting(this.RollingLogFileAppender, Resources.LoggingConfigurationManagerRollingLogFileAppenderName));
            errorList.AddRange(ValidateSetting(this.XmlRollingLogFileAppender, Resources.LoggingConfigurationManagerRollingLogFileAppenderName));

            errorList.AddRange(ValidateSetting(this.ColouredConsoleFileAppender, Resources.LoggingConfigurationManagerColouredConsoleAppenderName));
            errorList.AddRange(ValidateSetting(this.OutputDebugStringAppender, Resources.LoggingConfigurationManagerOutputDebugStringAppenderName));
            errorList.AddRange(ValidateSetting(this.EventLogAppender, Resources.LoggingConfigurationManageEventLogAppenderName));

            return new Collection<string>(errorList);
        }

        /// <summary>
        /// An iterator, run when AddRange enumerates it; a disabled appender yields no error
        /// whatever its levels.
        /// </summary>
        private IEnumerable<string> ValidateSetting(LoggingAppenderSettings appenderSettings, string name)
        {
            if (appenderSettings.Available)
            {
                int minLevel = GetLoggingLevelAsInteger(appenderSettings.MinLevel);
                int maxLevel = GetLoggingLevelAsInteger(appenderSettings.MaxLevel);
                // For example, MinLevel WARN (3) and MaxLevel INFO (2) give 3 > 2 and one error;
                // equal levels pass.
                if (minLevel > maxLevel)
                {
                    string errorText = string.Format(Resources.LoggingConfigurationManagerMinimumLoggingLevelErrorMessageFormat, name);
                    yield return errorText;
                }
            }
        }

        /// <summary>
        /// Ranks the levels for comparison, whichever bound is passed in; ALL ranks 0 like OFF, so
        /// either never fails as a minimum, while MinLevel DEBUG (1) with MaxLevel ALL (0) fails;
        /// any other value throws, and that exception surfaces from GetErrorList and Save.
        /// </summary>
        private int GetLoggingLevelAsInteger(LoggingLevel minLevel)
        {
            switch (minLevel)
            {
                case LoggingLevel.OFF:
                    return 0;
                case LoggingLevel.DEBUG:
                    return 1;
                case LoggingLevel.INFO:
                    return 2;
                case LoggingLevel.WARN:
                    return 3;
                case LoggingLevel.ERROR:
                    return 4;
                case LoggingLevel.FATAL:
                    return 5;
                case LoggingLevel.ALL:
                    return 0;
                default:
                    throw new ArgumentOutOfRangeException("minLevel");
            }
        }
        #endregion

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Notifications for any other property name are ignored.
        /// </summary>
        private void OnFileManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == this.GetMemberName(x => x.GlobalMinimumLoggingLevel))
            {
                RaisePropertyChanged(e.PropertyName);
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Returns the chosen file manager's full type name, which shows which file format the
            // constructor selected.
            if(m_FileManager != null)
            {
                return m_FileManager.GetType().ToString();
            }
            return "Uninitilised Logging Configuration manager";
        }
        
        /// <summary>
        /// Occurs when a property has changed its value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
