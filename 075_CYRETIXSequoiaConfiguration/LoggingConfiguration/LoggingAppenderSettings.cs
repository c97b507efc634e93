using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using CYRETIX.Common;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.Configuration.LoggingConfiguration
{
    /// <summary>
    /// Represents the configuration for a log4Net appender.
    /// </summary>
    public class LoggingAppenderSettings : INotifyPropertyChanged
    {
        private bool m_Available;
        private LoggingLevel m_MinLevel;
        private LoggingLevel m_MaxLevel;

        #region Proeprties

        /// <summary>
        /// Gets or sets the minimum logging level for this logging appender.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "Min",
            Justification = "Given name of setting specified in specification.")]
        public LoggingLevel MinLevel
        {
            get
            {
                return m_MinLevel;
            }
            set
            {
                m_MinLevel = value;
                RaisePropertyChanged(this.GetMemberName(x => x.MinLevel));
            }
        }

        /// <summary>
        /// Gets or sets the maximum logging level for this logging appender.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA2204:Literals should be spelled correctly", MessageId = "Max",
            Justification = "Given name of setting specified in specification.")]
        public LoggingLevel MaxLevel
        {
            get
            {
                return m_MaxLevel;
            }
            set
            {
                m_MaxLevel = value;
                RaisePropertyChanged(this.GetMemberName(x => x.MaxLevel));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="LoggingAppenderSettings" /> is available.
        /// </summary>
        public bool Available
        {
            get
            {
                return m_Available;
            }
            set
            {
                m_Available = value;
                RaisePropertyChanged(this.GetMemberName(x => x.Available));
            }
        }
        #endregion

        public LoggingAppenderSettings(bool available, LoggingLevel min, LoggingLevel max)
        {
            m_Available = available;
            m_MinLevel = min;
            m_MaxLevel = max;
        }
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
