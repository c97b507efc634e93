/*
 * Loads a standalone log4net XML file and exposes the levels of five named appenders and of the
 * root logger as editable settings, writing them back on Save. Construction loads the document,
 * gives each appender a disabled OFF/OFF object and fills those same objects from the XML. Save
 * reloads the file, copies the in-memory values into it and saves it. Appenders and root are
 * searched anywhere in the document rather than under a log4net element, and level text is
 * upper-cased before parsing, so lower-case levels in the file are accepted. Setting the global
 * level raises PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Linq;

using CYRETIX.Common;

using CYRETIX.Common.Logging;

using CYRETIX.Sequoia.Configuration.Properties;

namespace CYRETIX.Sequoia.Configuration.LoggingConfiguration
{
    /// <summary>
    /// Implements ILoggingConfigurationFileManager to write the Logging Configuration
    /// to loose log4Net configuation files, for use with binaries deployed in the
    /// sequoia server process.
    /// </summary>
    public class LooseLoggingFileManager : ILoggingConfigurationFileManager
    {
        private LoggingLevel m_GlobalMinimumLoggingLevel;

        /// <summary>
        /// Replaced by a fresh load on every Save, so content edited in the file since construction
        /// is kept apart from the level values.
        /// </summary>
        private XDocument m_DocumentBeingManaged;
        
        /// <summary>
        /// The same path serves the initial load, the reload in Save and the save target.
        /// </summary>
        private readonly string m_FileName;
        
        private Dictionary<string, LoggingAppenderSettings> m_AppenderSettingses;

        /// <summary>
        /// Used only to report a failed Save.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gets the rolling log file appender setting.
        /// </summary>
        public LoggingAppenderSettings RollingLogFileAppender
        {
            get;
            private set;
        }

        /// <summary>
        /// Read and written under the appender name "XmlRollingLogFileAppender".
        /// </summary>
        public LoggingAppenderSettings XmlRollingLogFileAppender
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the coloured console file appender setting.
        /// </summary>
        public LoggingAppenderSettings ColouredConsoleFileAppender
        {
            get;
            private set;
        }
        
        /// <summary>
        /// Gets the output debug string appender setting.
        /// </summary>
        public LoggingAppenderSettings OutputDebugStringAppender
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the event log appender setting.
        /// </summary>
        public LoggingAppenderSettings EventLogAppender
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the global minimum logging level.
        /// </summary>
        public LoggingLevel GlobalMinimumLoggingLevel
        {
            get
            {
                return m_GlobalMinimumLoggingLevel;
            }
            set
            {
                m_GlobalMinimumLoggingLevel = value;
                // Raised on every set, even when the value is unchanged.
                RaisePropertyChanged(this.GetMemberName(x => x.GlobalMinimumLoggingLevel));
            }
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="LooseLoggingFileManager"/> class.
        /// </summary>
        /// <param name="fileName">
        /// The path and filename of the file to manage
        /// </param>
        public LooseLoggingFileManager(string fileName)
        {
            m_FileName = fileName;
            // A missing or malformed file throws here and is not caught.
            m_DocumentBeingManaged = XDocument.Load(m_FileName);
            m_AppenderSettingses = new Dictionary<string, LoggingAppenderSettings>();
            // Each appender object must exist before ReadPropertiesFromDocument, which mutates
            // these instances rather than replacing them.
            RollingLogFileAppender = new LoggingAppenderSettings(false, LoggingLevel.OFF, LoggingLevel.OFF);
            XmlRollingLogFileAppender = new LoggingAppenderSettings(false, LoggingLevel.OFF, LoggingLevel.OFF);
            ColouredConsoleFileAppender = new LoggingAppenderSettings(false, LoggingLevel.OFF, LoggingLevel.OFF);
            OutputDebugStringAppender = new LoggingAppenderSettings(false, LoggingLevel.OFF, LoggingLevel.OFF);
            EventLogAppender = new LoggingAppenderSettings(false, LoggingLevel.OFF, LoggingLevel.OFF);
            // Called last, once every appender object has its default.
            ReadPropertiesFromDocument();
        }

        #region Read settings from document

        private void ReadPropertiesFromDocument()
        {
            ReadAppenderSettings("RollingLogFileAppender", RollingLogFileAppender);
            ReadAppenderSettings("XmlRollingLogFileAppender", XmlRollingLogFileAppender);
            // The XML name is spelled "Colored", unlike the property.
            ReadAppenderSettings("ColoredConsoleAppender", ColouredConsoleFileAppender);
            ReadAppenderSettings("OutputDebugStringAppender", OutputDebugStringAppender);
            ReadAppenderSettings("EventLogAppender", EventLogAppender);
            // Takes the first root element anywhere and its first level; if either is missing,
            // First throws InvalidOperationException and construction fails.
            var globalLevel = m_DocumentBeingManaged.Descendants("root").First().Descendants("level").First();
            // Upper-casing lets "info" parse as LoggingLevel.INFO.
            m_GlobalMinimumLoggingLevel = (LoggingLevel)Enum.Parse(typeof(LoggingLevel), globalLevel.Attribute("value").Value.ToUpper());
        }

        private void ReadAppenderSettings(string name, LoggingAppenderSettings settings)
        {
            // Null when no appender has this exact name; an appender element with no name
            // attribute makes the lookup throw.
            var appender = m_DocumentBeingManaged.Descendants("appender").Where(appenderElements => appenderElements.Attribute("name").Value == name).DefaultIfEmpty(null).FirstOrDefault();

            // Appender definitely in document - enable settings
            if (appender != null)
            {
                // An appender lacking a levelMin or levelMax element makes First throw.
                var minLevel = appender.Descendants("levelMin").First().Attribute("value").Value.ToUpper();
                var maxLevel = appender.Descendants("levelMax").First().Attribute("value").Value.ToUpper();
                settings.Available = true;
                settings.MaxLevel = (LoggingLevel)Enum.Parse(typeof(LoggingLevel), maxLevel);
                settings.MinLevel = (LoggingLevel)Enum.Parse(typeof(LoggingLevel), minLevel);
            }
            else
            {
                // Appender not found for some reason
                settings.Available = false;
                // A missing appender is marked unavailable, so validation and Save both skip it.
                settings.MaxLevel = LoggingLevel.OFF;
                settings.MinLevel = LoggingLevel.OFF;
            }
        }
        #endregion

        #region Save settings to document
        /// <summary>
        /// Save the configuration 
        /// </summary>
        public bool Save()
        {
            try
            {
                // The in-memory document is discarded and the settings are applied to the file as
                // it is now.
                m_DocumentBeingManaged = XDocument.Load(m_FileName);
                UpdateDocument();
                m_DocumentBeingManaged.Save(m_FileName);
            }
            catch (Exception e)
            {
                // Every failure, from loading, a missing root level or writing, is logged with the
                // file name and reported as false.
                Logger.ErrorFormat("Unable to save changes to configuration file {0}", e, m_FileName);
                return false;
            }
            return true;
        }

        private void UpdateDocument()
        {
            UpdateAppenderSettings("RollingLogFileAppender", RollingLogFileAppender);
            UpdateAppenderSettings("XmlRollingLogFileAppender", XmlRollingLogFileAppender);
            UpdateAppenderSettings("ColoredConsoleAppender", ColouredConsoleFileAppender);
            UpdateAppenderSettings("OutputDebugStringAppender", OutputDebugStringAppender);
            UpdateAppenderSettings("EventLogAppender", EventLogAppender);
            var globalLevel = m_DocumentBeingManaged.Descendants("root").First().Descendants("level").First();
            // Enum names are written upper-case, so a file that held "info" is saved with "INFO".
            globalLevel.Attribute("value").Value = m_GlobalMinimumLoggingLevel.ToString();
        }
        
        private void UpdateAppenderSettings(string name, LoggingAppenderSettings settings)
        {
           // An appender not found at construction is never written, even if it has since been
           // added to the file.
           if (!settings.Available)
            {
                return;
            }
            var appender = m_DocumentBeingManaged.Descendants("appender").Where(appenderElements => appenderElements.Attribute("name").Value == name).DefaultIfEmpty(null).FirstOrDefault();
            // An appender removed from the file since construction is skipped without error.
            if (appender != null)
            {
                var minLevel = appender.Descendants("levelMin").First();
                var maxLevel = appender.Descendants("levelMax").First();
                // Writes the enum names as declared, e.g. DEBUG and FATAL.
                minLevel.Attribute("value").Value = settings.MinLevel.ToString();
                maxLevel.Attribute("value").Value = settings.MaxLevel.ToString();
            }
        }
        #endregion

        /// <summary>
        /// Raises only when at least one handler is attached.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Occurs when a property has changed its value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
