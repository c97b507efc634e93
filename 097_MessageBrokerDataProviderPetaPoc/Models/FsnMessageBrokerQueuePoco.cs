namespace CYRETIX.Sequoia.MessageBroker.DataProvider.PetaPoco.Models
{
    using global::PetaPoco;
    using global::Omu.ValueInjecter;

    using CYRETIX.Common.DataAccess.PetaPoco;

    using System;

    /// <summary>
    /// Defines the Petapoco table object for the FsnMessageBrokerQueue Table.
    /// </summary>
    [TableName("[System].[FsnMessageBrokerQueue]")]
    [PrimaryKey("FsnMessageBrokerQueueID", autoIncrement = false)]
    public class FsnMessageBrokerQueuePoco
    {
        /// <summary>
        /// Gets or sets the FSN message broker queue identifier.
        /// </summary>
        /// <value>
        /// The FSN message broker queue identifier.
        /// </value>
         [Column("FsnMessageBrokerQueueID")]
        public Guid FsnMessageBrokerQueueId { get; set; }

        /// <summary>
        /// Gets or sets the natural key.
        /// </summary>
        /// <value>
        /// The natural key.
        /// </value>
        [Column("NaturalKey")]
        public string NaturalKey { get; set; }

        /// <summary>
        /// Gets or sets the raw message.
        /// </summary>
        /// <value>
        /// The raw message.
        /// </value>
        [Column("RawMessage")]
        public string RawMessage { get; set; }

        /// <summary>
        /// Gets or sets the queued on.
        /// </summary>
        /// <value>
        /// The queued on.
        /// </value>
        [Column("QueuedOn")]
        public DateTime QueuedOn { get; set; }
    }
}
