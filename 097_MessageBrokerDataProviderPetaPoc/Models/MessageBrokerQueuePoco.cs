namespace CYRETIX.Sequoia.MessageBroker.DataProvider.PetaPoco.Models
{
    using global::PetaPoco;
    using global::Omu.ValueInjecter;

    using CYRETIX.Common.DataAccess.PetaPoco;

    using System;

    /// <summary>
    /// Defines the Petapoco table object for the MessageBrokerQueue Table.
    /// </summary>
    [TableName("[System].[MessageBrokerQueue]")]
    [PrimaryKey("MessageBrokerQueueID", autoIncrement = false)]
    public class MessageBrokerQueuePoco
    {
        /// <summary>
        /// Gets or sets the message broker queue identifier.
        /// </summary>
        /// <value>
        /// The message broker queue identifier.
        /// </value>
        [Column("MessageBrokerQueueID")]
        public Guid MessageBrokerQueueId { get; set; }

        /// <summary>
        /// Gets or sets the group identifier.
        /// </summary>
        /// <value>
        /// The group identifier.
        /// </value>
        [Column("GroupIdentifier")]
        public string GroupIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the cargo message.
        /// </summary>
        /// <value>
        /// The cargo message.
        /// </value>
        [Column("CargoMessage")]
        public string CargoMessage { get; set; }

        /// <summary>
        /// Gets or sets the queued on.
        /// </summary>
        /// <value>
        /// The queued on.
        /// </value>
        [Column("QueuedOn")]
        public DateTime QueuedOn { get; set; }

        /// <summary>
        /// Gets or sets the forwarded for processing.
        /// </summary>
        /// <value>
        /// The forwarded for processing.
        /// </value>
        [Column("ForwardedForProcessing")]
        public bool ForwardedForProcessing { get; set; }
    }
}
