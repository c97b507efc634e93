namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsMessage
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization.Json;

	internal class SerializableCdsNotificationMessageData
	{
        /// <summary>
        /// Gets or sets the gateway.
        /// </summary>
        public string Gateway { get; set; }

        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        public string Direction { get; set; }

        /// <summary>
        /// Gets or sets the message log identifier.
        /// </summary>
        public Guid MessageLogIdentifier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [message acknowledged].
        /// </summary>
        public bool MessageAcknowledged { get; set; }

		/// <summary>
		/// Gets or sets the notification type.
		/// </summary>
		public string NotificationType { get; set; }

		/// <summary>
		/// Gets or sets the notification description.
		/// </summary>
		public string NotificationDescription { get; set; }

		/// <summary>
		/// Gets or sets the local reference number.
		/// </summary>
		public string LocalReferenceNumber { get; set; }

		/// <summary>
		/// Gets or sets the bank details.
		/// </summary>
		public SerializableCdsBankDetailsData BankDetails { get; set; }
        
		/// <summary>
		/// Gets or sets the tax details.
		/// </summary>
		public SerializableCdsTaxDetailsData TaxDetails { get; set; }
        
		/// <summary>
		/// Gets or sets the additional informations.
		/// </summary>
		public IList<SerializableCdsNotificationMessageAdditionalInformationData> AdditionalInformation { get; set; }
        
		/// <summary>
		/// Gets or sets the errors.
		/// </summary>
		public SerializableCdsNotificationMessageErrorsData Errors { get; set; }
		
		/// <summary>
		/// Gets or sets the action date UTC.
		/// </summary>
		public DateTime ActionDateUtc { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        /// <value>
        /// The movement reference number.
        /// </value>
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the correlation identifier.
        /// </summary>
        public string CorrelationIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the status of the message.
        /// </summary>
        public string MessageStatus { get; set; }

        public int DeclarationStatusCode { get; set; }
	}
}
