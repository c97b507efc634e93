using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// The <see cref="CdsDeclarationMessageResponse"/> class
    /// </summary>
    public class CdsDeclarationMessageResponse : BaseResponse
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CdsDeclarationMessageResponse"/> class.
        /// </summary>
        public CdsDeclarationMessageResponse()
        {
            this.AdditionalInformation = new List<CdsDeclarationMessageAdditionalInformation>();
        }

        /// <summary>
        /// Gets or sets the gateway
        /// </summary>
        /// <value>
        /// The gateway.
        /// </value>
        public string Gateway { get; set; }

        /// <summary>
        /// Gets or sets the direction
        /// </summary>
        /// <value>
        /// The direction.
        /// </value>
        public string Direction { get; set; }

        /// <summary>
        /// Gets or sets the message log identifier
        /// </summary>
        /// <value>
        /// The message log identifier.
        /// </value>
        public Guid MessageLogIdentifier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [message acknowledged]
        /// </summary>
        /// <value>
        ///   <c>true</c> if [message acknowledged]; otherwise, <c>false</c>.
        /// </value>
        public bool MessageAcknowledged { get; set; }

        /// <summary>
        /// Gets or sets the type of the notification
        /// </summary>
        /// <value>
        /// The type of the notification.
        /// </value>
        public string NotificationType { get; set; }

        /// <summary>
        /// Gets or sets the notification description
        /// </summary>
        /// <value>
        /// The notification description.
        /// </value>
        public string NotificationDescription { get; set; }

        /// <summary>
        /// Gets or sets the local reference number
        /// </summary>
        /// <value>
        /// The local reference number.
        /// </value>
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the Bank Details <see cref="CdsDeclarationMessageBankDetails"/>
        /// </summary>
        /// <value>
        /// The message Bank Details.
        /// </value>
        public CdsDeclarationMessageBankDetails BankDetails { get; set; }

        /// <summary>
        /// Gets or sets the taxes Details <see cref="CdsDeclarationMessageTaxDetails"/>
        /// </summary>
        /// <value>
        /// The message taxes Details.
        /// </value>
        public CdsDeclarationMessageTaxDetails TaxDetails { get; set; }

        /// <summary>
        /// Gets or sets the errors <see cref="CdsDeclarationMessageErrors"/>
        /// </summary>
        public CdsDeclarationMessageErrors Errors { get; set; }

        /// <summary>
        /// Gets or sets the additional Information <see cref="CdsDeclarationMessageAdditionalInformation"/>
        /// </summary>
        public IList<CdsDeclarationMessageAdditionalInformation> AdditionalInformation { get; set; }

        /// <summary>
        /// Gets or sets the action date in UTC
        /// </summary>
        public DateTime ActionDateUtc { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number
        /// </summary>
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the correlation identifier
        /// </summary>
        public string CorrelationIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the message status
        /// </summary>
        public string MessageStatus { get; set; }

        /// <summary>
        /// Gets or sets the declaration status code <see cref="DeclarationStatus"/>
        /// </summary>
        public int DeclarationStatusCode { get; set; }
    }
}
