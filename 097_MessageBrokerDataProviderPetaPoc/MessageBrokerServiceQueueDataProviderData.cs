namespace CYRETIX.Sequoia.MessageBroker.DataProvider.PetaPoco
{
    using CYRETIX.Sequoia.MessageBroker.MessagingQueue;

    using System;

    #region MessageBrokerServiceQueueDataProviderData Class Definition

    /// <summary>
    ///   Implements a MessageBrokerServiceQueueDataProviderData 
    ///   that is to be passed into the message broker queue data provider.
    /// </summary>
    class MessageBrokerServiceQueueDataProviderData : IMessageBrokerServiceQueueDataProviderData
    {
        #region Public Properties

        /// <summary>
        ///   Gets the message broker service queue item group identifier.
        /// </summary>
        /// <value>The message broker service queue item group identifier.</value>
        public string GroupIdentifier { get; set; }

        /// <summary>
        ///   Gets the message broker service queue item that has to be processed.
        /// </summary>
        /// <value>The message broker service queue item.</value>
        public string CargoMessage { get; set; }

        /// <summary>
        ///   Gets the message broker queue item's queued on date.
        /// </summary>
        /// <value>The message broker queue item's queued on date.</value>
        public DateTime QueuedOn { get; set; }

        /// <summary>
        ///   Gets a value specifying whether the message broker queue item has been forwarded for processing or not.
        /// </summary>
        /// <value>The Forwarded For Processing</value>
        public bool ForwardedForProcessing { get; set; }

        #endregion
    }

    #endregion
}
