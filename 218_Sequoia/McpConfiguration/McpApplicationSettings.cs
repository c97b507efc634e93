/*
 * Holds application-wide gateway settings in memory, with plain backing fields and change
 * notification on every setter. Unlike the configuration element types, nothing here is bound to a
 * configuration file, so values exist only as they are assigned in code. The constructor supplies
 * two defaults. For example, a new instance has PollInterval 1 and DefaultResponseQueueName
 * "orchestrationengineinbound", while the other strings are null and UseNewWebService is false
 * until a caller assigns them.
 */
namespace CYRETIX.Sequoia.Gateways.Mcp.Common.McpConfiguration
{
    using System.ComponentModel;
    using System.Linq.Expressions;

    using CYRETIX.Common;

    internal class McpApplicationSettings
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Backing fields for the public properties. They are written only through the setters, so
        /// each change raises PropertyChanged.
        /// </summary>
        private string m_ChiefEdiWebServiceUri;
        private string m_OrchestrationEngineQueueName;
        private string m_DefaultResponseQueueName;
        private int m_PollInterval;
        private bool m_UseNewWebService;
        /// <summary>
        /// A second web service address, kept separately from m_ChiefEdiWebServiceUri.
        /// </summary>
        private string m_ChiefEdiWebServiceUriA;

        public string ChiefEdiWebServiceUri
        {
            get
            {
                return m_ChiefEdiWebServiceUri;
            }
            set
            {
                m_ChiefEdiWebServiceUri = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (McpApplicationSettings x) => x.ChiefEdiWebServiceUri));
            }
        }

        public string ChiefEdiWebServiceUriA
        {
            get
            {
                return m_ChiefEdiWebServiceUriA;
            }
            set
            {
                m_ChiefEdiWebServiceUriA = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (McpApplicationSettings x) => x.ChiefEdiWebServiceUriA));
            }
        }

        public string OrchestrationEngineQueueName
        {
            get
            {
                return m_OrchestrationEngineQueueName;
            }
            set
            {
                m_OrchestrationEngineQueueName = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (McpApplicationSettings x) => x.OrchestrationEngineQueueName));
            }
        }

        public string DefaultResponseQueueName
        {
            get
            {
                return m_DefaultResponseQueueName;
            }
            set
            {
                m_DefaultResponseQueueName = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (McpApplicationSettings x) => x.DefaultResponseQueueName));
            }
        }

        /// <summary>
        /// Defaults to 1 from the constructor. The setter applies no lower bound, so zero or
        /// negative values are stored as given.
        /// </summary>
        public int PollInterval
        {
            get
            {
                return m_PollInterval;
            }
            set
            {
                m_PollInterval = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (McpApplicationSettings x) => x.PollInterval));
            }
        }

        public bool UseNewWebService
        {
            get
            {
                return m_UseNewWebService;
            }
            set
            {
                m_UseNewWebService = value;
                RaisePropertyChanged(ExtentionMethods.GetMemberName(this, (McpApplicationSettings x) => x.UseNewWebService));
            }
        }

        /// <summary>
        /// The defaults are assigned through the setters, which also try to raise PropertyChanged.
        /// No handler can be attached yet during construction, so the null check suppresses both
        /// events.
        /// </summary>
        public McpApplicationSettings()
        {
            PollInterval = 1;
            DefaultResponseQueueName = "orchestrationengineinbound";
        }

        private void RaisePropertyChanged(string name)
        {
            // With no subscribers, nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
