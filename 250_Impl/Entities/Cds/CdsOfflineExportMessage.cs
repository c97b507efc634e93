namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// CDS Offline Export Message.
    /// </summary>
    public class CdsOfflineExportMessage : ICdsOfflineExportMessage
    {
        #region ICdsOfflineExportMessage Members

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets HeliosMessageId.
        /// </summary>
        public Guid? HeliosMessageId { get; set; }

        /// <summary>
        /// Gets or sets MessageId.
        /// </summary>
        public int MessageId { get; set; }

        /// <summary>
        /// Gets or sets MessageType.
        /// </summary>
        public string MessageType { get; set; }

        /// <summary>
        /// Gets or sets MessagePayload.
        /// </summary>
        public string MessagePayload { get; set; }

        /// <summary>
        /// Gets or sets MessageDateTime.
        /// </summary>
        public DateTime? MessageDateTime { get; set; }

        /// <summary>
        /// Gets or sets SubmittedBy.
        /// </summary>
        public string SubmittedBy { get; set; }

        /// <summary>
        /// Gets or sets OfflineExportMessageRequest.
        /// </summary>
        public ICdsOfflineExportMessageRequest OfflineExportMessageRequest { get; set; }

        /// <summary>
        /// Gets or sets OfflineExportMessageNotification.
        /// </summary>
        public IExportResponseMessage OfflineExportMessageNotification { get; set; }

        #endregion
    }
}
