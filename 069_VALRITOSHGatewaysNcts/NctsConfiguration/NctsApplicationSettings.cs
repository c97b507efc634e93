using System.ComponentModel;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Gateways.Ncts.Common.NctsConfiguration
{
    /// <summary>
    /// Ncts application configurations(settings).
    /// </summary>
    /// <remarks>This class is deprecated and not being used any more.</remarks>
    internal class NctsApplicationSettings
    {
        #region Fields
        /// <summary>
        /// private Ncts edi webservice URL.
        /// </summary>
        private string m_ChiefEdiWebServiceUri;

        /// <summary>
        /// Private orchestration engine queue name.
        /// </summary>
        private string m_OrchestrationEngineQueueName;

        /// <summary>
        /// Private default response queue name.
        /// </summary>
        private string m_DefaultResponseQueueName;

        /// <summary>
        /// Private poll interval in seconds.
        /// </summary>
        private int m_PollInterval;

        /// <summary>
        /// The retrieve batch count.
        /// </summary>
        private string m_RetrieveBatchCount;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Ncts edi web service URI.
        /// </summary>
        /// <value>
        /// The Ncts edi web service URI.
        /// </value>
        public string ChiefEdiWebServiceUri
        {
            get
            {
                return m_ChiefEdiWebServiceUri;
            }

            set
            {
                m_ChiefEdiWebServiceUri = value;
                this.RaisePropertyChanged(this.GetMemberName(x => x.ChiefEdiWebServiceUri));
            }
        }

        /// <summary>
        /// Gets or sets the name of the orchestration engine queue.
        /// </summary>
        /// <value>
        /// The name of the orchestration engine queue.
        /// </value>
        public string OrchestrationEngineQueueName
        {
            get
            {
                return m_OrchestrationEngineQueueName;
            }

            set
            {
                m_OrchestrationEngineQueueName = value;
                this.RaisePropertyChanged(this.GetMemberName(x => x.OrchestrationEngineQueueName));
            }
        }

        /// <summary>
        /// Gets or sets the name of the default response queue.
        /// </summary>
        /// <value>
        /// The name of the default response queue.
        /// </value>
        public string DefaultResponseQueueName
        {
            get
            {
                return m_DefaultResponseQueueName;
            }

            set
            {
                m_DefaultResponseQueueName = value;
                this.RaisePropertyChanged(this.GetMemberName(x => x.DefaultResponseQueueName));
            }
        }

        /// <summary>
        /// Gets or sets the poll interval in seconds.
        /// </summary>
        /// <value>
        /// The poll interval.
        /// </value>
        public int PollInterval
        {
            get
            {
                return m_PollInterval;
            }

            set
            {
                m_PollInterval = value;
                this.RaisePropertyChanged(this.GetMemberName(x => x.PollInterval));
            }
        }

        /// <summary>
        /// Gets or sets the retrieve batch count.
        /// </summary>
        /// <value>
        /// The retrieve batch count.
        /// </value>
        public string RetrieveBatchCount
        {
            get
            {
                return m_RetrieveBatchCount;
            }

            set
            {
                m_RetrieveBatchCount = value;
                this.RaisePropertyChanged(this.GetMemberName(x => x.RetrieveBatchCount));
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NctsApplicationSettings"/> class.
        /// </summary>
        public NctsApplicationSettings()
        {
            PollInterval = 1;
            DefaultResponseQueueName = "orchestrationengineinbound";
            RetrieveBatchCount = "10";
        }
        #endregion

        #region Events

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Methods

        /// <summary>
        /// Raises the property changed event.
        /// </summary>
        /// <param name="name">Name of the property.</param>
        private void RaisePropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}
