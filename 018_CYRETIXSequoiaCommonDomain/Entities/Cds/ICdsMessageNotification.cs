/*
 * Entity contract for an inbound or outbound notification. It holds gateway and direction strings,
 * a message log id, acknowledgement, type and description. It also holds bank, tax and error
 * detail objects, a list of additional information, and the movement reference, correlation id and
 * status.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsMessageNotification : ISequoiaEntity, IUniqueIdentifier
    {
        string Gateway { get; set; }

        string Direction { get; set; }

        Guid MessageLogIdentifier { get; set; }

        bool MessageAcknowledged { get; set; }

        string NotificationType { get; set; }

        string NotificationDescription { get; set; }

        string LocalReferenceNumber { get; set; }

        ICdsBankDetails BankDetails { get; set; }

        ICdsTaxDetails TaxDetails { get; set; }

        /// <summary>
        /// Errors is a single ICdsNotificationMessageErrors object; any nesting of errors lives
        /// inside that type.
        /// </summary>
        ICdsNotificationMessageErrors Errors { get; set; }

        IList<ICdsNotificationMessageAdditionalInformation> AdditionalInformation { get; set; }

        /// <summary>
        /// ActionDateUtc is non-nullable, so every notification carries an action time, even if
        /// only the default value.
        /// </summary>
        DateTime ActionDateUtc { get; set; }
        string MovementReferenceNumber { get; set; }

        string CorrelationIdentifier { get; set; }

        string MessageStatus { get; set; }
        /// <summary>
        /// DeclarationStatusCode is an int, while MessageStatus is a separate string.
        /// </summary>
        int DeclarationStatusCode { get; set; }
    }
}
