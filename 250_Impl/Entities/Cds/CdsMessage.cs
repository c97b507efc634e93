namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Cds;

    /// <summary>
    /// A domain representation for CdsMessage.
    /// </summary>
    public class CdsMessage : ICdsMessage
    {
        #region ICdsMessage Members

        /// <summary>
        /// Gets or sets the unique id for the CdsMessage, assigned by the database.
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
        /// Gets or sets the message id.
        /// </summary>
        /// <value>
        /// The message id.
        /// </value>
        public int MessageId { get; set; }

        /// <summary>
        /// Gets or sets the helios message id.
        /// </summary>
        /// <value>
        /// The helios message id.
        /// </value>
        public Guid? HeliosMessageId { get; set; }

        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        /// <value>
        /// The local reference number.
        /// </value>
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the type of the message.
        /// </summary>
        /// <value>
        /// The type of the message.
        /// </value>
        public string MessageType { get; set; }

        /// <summary>
        /// Gets or sets the message action - ie create, update.
        /// </summary>
        /// <value>
        /// The message action.
        /// </value>
        public string MessageAction { get; set; }

        /// <summary>
        /// Gets or sets the date time the message was created.
        /// </summary>
        /// <value>
        /// The creation date.
        /// </value>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the cds message notification.
        /// </summary>
        /// <value>
        /// A <see cref="ICdsMessageNotification" /> that represents a full notification sent by CDS.
        /// </value>
        public ICdsMessageNotification Notification { get; set; }

        /// <summary>
        /// Gets or sets the cds message request.
        /// </summary>
        /// <value>
        /// A <see cref="ICdsMessageRequest" /> that is a full response to a request sent to CDS.
        /// </value>
        public ICdsMessageRequest Request { get; set; }

        #endregion
    }
}
