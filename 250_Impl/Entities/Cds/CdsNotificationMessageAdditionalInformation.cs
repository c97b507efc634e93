namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// CDs Notification Message Additional Information.
    /// </summary>
    public class CdsNotificationMessageAdditionalInformation : ICdsNotificationMessageAdditionalInformation
    {
        #region ICdsNotificationMessageAdditionalInformation Members

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets StatementCode.
        /// </summary>
        public string StatementCode { get; set; }

        /// <summary>
        /// Gets or sets StatementDescription.
        /// </summary>
        public string StatementDescription { get; set; }

        /// <summary>
        /// Gets or sets LimitDateTime.
        /// </summary>
        public DateTime LimitDateTime { get; set; }

        /// <summary>
        /// Gets or sets StatementTypeCode.
        /// </summary>
        public string StatementTypeCode { get; set; }

        /// <summary>
        /// Gets or sets AdditionalInformationResult.
        /// </summary>
        public ICdsMessageNotificationAdditionalInformationResult AdditionalInformationResult { get; set; }

        #endregion
    }
}
