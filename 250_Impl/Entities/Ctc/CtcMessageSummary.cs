namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ctc
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

    /// <summary>
    /// CTC Message Summary
    /// </summary>
    public class CtcMessageSummary : ICtcMessageSummary
    {
        /// <summary>
        /// Gets and sets the Id of the entity.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the message log identifier.
        /// </summary>
        public Guid MessageLogId { get; set; }

        /// <summary>
        /// Gets or sets the message status.
        /// </summary>
        public string MessageStatus { get; set; }

        /// <summary>
        /// Gets or sets the message status code.
        /// </summary>
        public int MessageStatusCode { get; set; }

        /// <summary>
        /// Gets or sets the message type.
        /// </summary>
        public string MessageType { get; set; }

        /// <summary>
        /// Gets or sets the message time in UTC.
        /// </summary>
        public DateTime MessageTimeUtc { get; set; }

        /// <summary>
        /// Gets or sets who submitted the message.
        /// </summary>
        public string SubmittedBy { get; set; }
    }
}
