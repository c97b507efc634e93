namespace CYRETIX.Sequoia.MessageBroker.DataProvider.PetaPoco
{
    using CYRETIX.Sequoia.MessageBroker.MessagingQueue;

    using System;

    #region FsnMessageBrokerServiceQueueDataProviderData Class Definition

    /// <summary>
    /// Implements a FsnMessageBrokerServiceQueueDataProviderData that is to be passed into the message broker queue data provider.
    /// </summary>
    class FsnMessageBrokerServiceQueueDataProviderData : IFsnMessageBrokerServiceQueueDataProviderData
    {
       #region Public Properties

        /// <summary>
        /// Gets the FSN message broker service queue item identifier.
        /// </summary>
        /// <value>
        /// The FSN message broker service queue item identifier.
        /// </value>
        public string NaturalKey { get; set; }

        /// <summary>
        /// Gets the FSN message broker service queue item that has to be processed.
        /// </summary>
        /// <value>
        /// The FSN message broker service queue item.
        /// </value>
        public string RawMessage { get; set; }

        /// <summary>
        /// Gets the FSN message broker queue item's queued on date.
        /// </summary>
        /// <value>
        /// The FSN message broker queue item's queued on date.
        /// </value>
        public DateTime QueuedOn { get; set; }

        #endregion
    }

    #endregion
}
