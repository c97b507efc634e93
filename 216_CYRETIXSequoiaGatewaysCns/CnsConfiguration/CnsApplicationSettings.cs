// Written for the build: the CNS gateway's application-wide settings (the CYRETIX.Sequoia.Gateways.Cns.Properties.Settings of
// its exe.config), which CnsGatewaySettings reads and writes and no file of the first commit holds; laid out as the MCP
// gateway's McpApplicationSettings (218), with the members CnsGatewaySettings sets.
namespace CYRETIX.Sequoia.Gateways.Cns.Common.CnsConfiguration
{
    using System.ComponentModel;

    using CYRETIX.Common;

    /// <summary>
    /// Holds the gateway's application-wide settings in memory, raising a change notification from
    /// every setter. Unlike the badge classes, it is not backed by a ConfigurationElement, so the
    /// values live only in these fields.
    /// </summary>
    internal class CnsApplicationSettings
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private string m_ChiefEdiWebServiceUri;
        private string m_MailboxWebServiceUri;
        private string m_OrchestrationEngineQueueName;
        private string m_DefaultResponseQueueName;
        /// <summary>
        /// A plain int with no range check in this class; any value, including zero or a negative
        /// one, is stored as given.
        /// </summary>
        private int m_PollInterval;
        private bool m_UseTlsProtocol;

        public string ChiefEdiWebServiceUri
        {
            get { return m_ChiefEdiWebServiceUri; }
            set
            {
                m_ChiefEdiWebServiceUri = value;
                RaisePropertyChanged(this.GetMemberName(x => x.ChiefEdiWebServiceUri));
            }
        }

        public string MailboxWebServiceUri
        {
            get { return m_MailboxWebServiceUri; }
            set
            {
                m_MailboxWebServiceUri = value;
                RaisePropertyChanged(this.GetMemberName(x => x.MailboxWebServiceUri));
            }
        }

        public string OrchestrationEngineQueueName
        {
            get { return m_OrchestrationEngineQueueName; }
            set
            {
                m_OrchestrationEngineQueueName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.OrchestrationEngineQueueName));
            }
        }

        public string DefaultResponseQueueName
        {
            get { return m_DefaultResponseQueueName; }
            set
            {
                m_DefaultResponseQueueName = value;
                RaisePropertyChanged(this.GetMemberName(x => x.DefaultResponseQueueName));
            }
        }

        public int PollInterval
        {
            get { return m_PollInterval; }
            set
            {
                m_PollInterval = value;
                RaisePropertyChanged(this.GetMemberName(x => x.PollInterval));
            }
        }

        public bool UseTlsProtocol
        {
            get { return m_UseTlsProtocol; }
            set
            {
                m_UseTlsProtocol = value;
                RaisePropertyChanged(this.GetMemberName(x => x.UseTlsProtocol));
            }
        }

        /// <summary>
        /// The defaults are assigned through the setters, but no handler can be attached yet, so no
        /// PropertyChanged is raised. A PollInterval of 1 equals the lowest value
        /// CnsGatewaySettingsValidator accepts. The other string properties start as null and
        /// UseTlsProtocol starts as false.
        /// </summary>
        public CnsApplicationSettings()
        {
            PollInterval = 1;
            DefaultResponseQueueName = "orchestrationengineinbound";
        }

        /// <summary>
        /// The check for subscribers avoids invoking an event that has no handlers.
        /// </summary>
        private void RaisePropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
