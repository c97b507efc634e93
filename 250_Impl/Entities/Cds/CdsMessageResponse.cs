namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// CDS Message Response.
    /// </summary>
    public class CdsMessageResponse : ICdsMessageResponse
    {
        #region ICdsMessageResponse Members

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets DeclarationStatus.
        /// </summary>
        public string DeclarationStatus { get; set; }

        /// <summary>
        /// Gets or sets SubmittedBy.
        /// </summary>
        public string SubmittedBy { get; set; }

        /// <summary>
        /// Gets or sets SubmittedOn.
        /// </summary>
        public DateTime SubmittedOn { get; set; }

        /// <summary>
        /// Gets or sets MovementReferenceNumber.
        /// </summary>
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets ReasonForAction.
        /// </summary>
        public string ReasonForAction { get; set; }

        /// <summary>
        /// Gets or sets LocalReferenceNumber.
        /// </summary>
        public string LocalReferenceNumber { get; set; }

        #endregion
    }
}
