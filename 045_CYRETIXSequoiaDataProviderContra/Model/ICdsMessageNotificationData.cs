#region

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The MessageLog Cds_MessageNotification data transfer object.
    /// </summary>
    public interface ICdsMessageNotificationData
    {
        /// <summary>
        ///     The gateway
        /// </summary>
        string Gateway { get; set; }

        /// <summary>
        ///     The message direction
        /// </summary>
        string Direction { get; set; }

        /// <summary>
        ///     The Cds_Message identifier
        /// </summary>
        Guid MessageLogIdentifier { get; set; }

        /// <summary>
        ///     The message acknowledged flag
        /// </summary>
        bool MessageAcknowledged { get; set; }

        /// <summary>
        ///     The notification type
        /// </summary>
        string NotificationType { get; set; }

        /// <summary>
        ///     The notification description
        /// </summary>
        string NotificationDescription { get; set; }

        /// <summary>
        ///     The local reference number
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        ///     The bank details
        /// </summary>
        ICdsBankDetailsData BankDetails { get; set; }

        /// <summary>
        ///     The tax details
        /// </summary>
        ICdsTaxDetailsData TaxDetails { get; set; }

        /// <summary>
        ///     The errors
        /// </summary>
        ICdsNotificationMessageErrorsData Errors { get; set; }

        /// <summary>
        ///     The additional information
        /// </summary>
        IList<ICdsNotificationMessageAdditionalInformationData> AdditionalInformation { get; set; }

        /// <summary>
        ///     The notification action date (UTC)
        /// </summary>
        DateTime ActionDateUtc { get; set; }

        /// <summary>
        ///     The movement reference number
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        ///     The correlation identifier
        /// </summary>
        string CorrelationIdentifier { get; set; }

        /// <summary>
        ///     The message status
        /// </summary>
        string MessageStatus { get; set; }

        /// <summary>
        ///     The declaration status code
        /// </summary>
        int DeclarationStatusCode { get; set; }
    }
}
