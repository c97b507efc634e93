namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Cds;

    /// <summary>
    /// A domain representation for ExportResponseMessage.
    /// </summary>
    public class ExportResponseMessage : IExportResponseMessage
    {
        #region IExportResponseMessage Members

        /// <summary>
        /// Gets or sets the unique id for the ExportResponseMessage, assigned by the database.
        /// </summary>
        /// <value>
        /// The unique id, as a <see cref="Guid"/> assigned by the database.
        /// </value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent container that this entity is contained within.
        /// </summary>
        /// <value>
        /// A <see cref="ISequoiaEntity" /> that is the parent container of this entity.
        /// </value>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the message identifier.
        /// </summary>
        /// <value>
        /// The message identifier.
        /// </value>
        public Guid MessageIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the ucr.
        /// </summary>
        /// <value>
        /// The ucr.
        /// </value>
        public string Ucr { get; set; }

        /// <summary>
        /// Gets or sets the ucr part.
        /// </summary>
        /// <value>
        /// The ucr part.
        /// </value>
        public string UcrPart { get; set; }

        /// <summary>
        /// Gets or sets the mucr.
        /// </summary>
        /// <value>
        /// The mucr.
        /// </value>
        public string Mucr { get; set; }

        /// <summary>
        /// Gets or sets the type of the response.
        /// </summary>
        /// <value>
        /// The type of the response.
        /// </value>
        public string ResponseType { get; set; }

        /// <summary>
        /// Gets or sets the received utc.
        /// </summary>
        /// <value>
        /// The received utc.
        /// </value>
        public DateTime ReceivedUtc { get; set; }

        /// <summary>
        /// Gets or sets the query response.
        /// </summary>
        /// <value>
        /// The query response.
        /// </value>
        public IExportQueryResponse QueryResponse { get; set; }

        /// <summary>
        /// Gets or sets the ack.
        /// </summary>
        /// <value>
        /// The ack.
        /// </value>
        public IExportControlPositiveResponse Ack { get; set; }

        /// <summary>
        /// Gets or sets the nack.
        /// </summary>
        /// <value>
        /// The nack.
        /// </value>
        public IExportControlNegativeResponse Nack { get; set; }

        #endregion

    }
}
