namespace CYRETIX.Sequoia.EP.Processor
{
    using System;

    using Sequoia.Common;

    /// <summary>
    /// Client identity service for the event processing engine
    /// </summary>
    public class EventProcessingEngineIdentityService : IClientIdentityService
    {
        #region IClientIdentityService Members

        /// <summary>
        /// Gets the name of the client.
        /// </summary>
        /// <value>The name of the client.</value>
        public string ClientName { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventProcessingEngineIdentityService"/> class.
        /// </summary>
        public EventProcessingEngineIdentityService()
        {
            this.ClientName = String.Format("EventProcessingEngine-{0}", new UsernameProvider().GetUserName());
        }
        #endregion
    }
}
