namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// CDs Message Notification.
    /// </summary>
    public class CdsMessageNotification : ICdsMessageNotification
    {
        #region ICdsMessageNotification Members

        /// <summary>
        /// Gets or sets Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets Gateway.
        /// </summary>
        public string Gateway { get; set; }

        /// <summary>
        /// Gets or sets Direction.
        /// </summary>
        public string Direction { get; set; }

        /// <summary>
        /// Gets or sets MessageLogIdentifier.
        /// </summary>
        public Guid MessageLogIdentifier { get; set; }

        /// <summary>
        /// Gets or sets MessageAcknowledged.
        /// </summary>
        public bool MessageAcknowledged { get; set; }

        /// <summary>
        /// Gets or sets NotificationType.
        /// </summary>
        public string NotificationType { get; set; }

        /// <summary>
        /// Gets or sets NotificationDescription.
        /// </summary>
        public string NotificationDescription { get; set; }

        /// <summary>
        /// Gets or sets LocalReferenceNumber.
        /// </summary>
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets BankDetails.
        /// </summary>
        public ICdsBankDetails BankDetails { get; set; }

        /// <summary>
        /// Gets or sets TaxDetails.
        /// </summary>
        public ICdsTaxDetails TaxDetails { get; set; }

        /// <summary>
        /// Gets or sets Errors.
        /// </summary>
        public ICdsNotificationMessageErrors Errors { get; set; }

        /// <summary>
        /// Gets or sets AdditionalInformation.
        /// </summary>
        public IList<ICdsNotificationMessageAdditionalInformation> AdditionalInformation { get; set; }

        /// <summary>
        /// Gets or sets ActionDateUtc.
        /// </summary>
        public DateTime ActionDateUtc { get; set; }

        /// <summary>
        /// Gets or sets MovementReferenceNumber.
        /// </summary>
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets CorrelationIdentifier.
        /// </summary>
        public string CorrelationIdentifier { get; set; }

        /// <summary>
        /// Gets or sets MessageStatus.
        /// </summary>
        public string MessageStatus { get; set; }

        /// <summary>
        /// Gets or sets DeclarationStatusCode.
        /// </summary>
        public int DeclarationStatusCode { get; set; }

        #endregion
    }
}
