/*
 * Holds gateway-wide settings in memory: the orchestration engine queue name, a default response
 * queue name, a poll interval and an FTP passive-mode flag. Each setter stores the value in its
 * backing field and then raises PropertyChanged with the property's name. Unlike the badge and
 * proxy classes, nothing shown here reads these values from a configuration file or writes them to
 * one.
 */
using System.ComponentModel;

using CYRETIX.Common;

namespace CYRETIX.Sequoia.Gateways.Drabenix.Common.DrabenixConfiguration
{
    internal class DrabenixApplicationSettings
    {
        private string m_OrchestrationEngineQueueName;

        public string OrchestrationEngineQueueName
        {
            get { return m_OrchestrationEngineQueueName; }
            set
            {
                m_OrchestrationEngineQueueName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.OrchestrationEngineQueueName));
            }
        }

        private string m_DefaultResponseQueueName;

        public string DefaultResponseQueueName
        {
            get { return m_DefaultResponseQueueName; }
            set
            {
                m_DefaultResponseQueueName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.DefaultResponseQueueName));
            }
        }

        private int m_PollInterval;

        public int PollInterval
        {
            get { return m_PollInterval; }
            set
            {
                m_PollInterval = value;
                RaisePropertyChanged(this.GetMemberName(x => x.PollInterval));
            }
        }

        private bool m_FtpPassiveMode;

        public bool FtpPassiveMode
        {
            get { return m_FtpPassiveMode; }
            set
            {
                m_FtpPassiveMode = value;
                RaisePropertyChanged(this.GetMemberName(x => x.FtpPassiveMode));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public DrabenixApplicationSettings()
        {
            // The defaults go through the setters, so they raise PropertyChanged, but no handler
            // can be attached yet and so nobody is notified. OrchestrationEngineQueueName is left
            // null and FtpPassiveMode is left false.
            PollInterval = 1;
            DefaultResponseQueueName = "orchestrationengineinbound";
        }

        /// <summary>
        /// Copies the handler into a local before checking it, so an unsubscribe on another thread
        /// cannot lead to a call on null.
        /// </summary>
        private void RaisePropertyChanged(string name)
        {
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
