namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// CdsTaxStatus.
    /// </summary>
    public class CdsTaxStatus : ICdsTaxStatus
    {
        #region ICdsTaxStatus Members

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets TaxStatusCode.
        /// </summary>
        public string TaxStatusCode { get; set; }

        /// <summary>
        /// Gets or sets TaxStatusDescription.
        /// </summary>
        public string TaxStatusDescription { get; set; }

        #endregion
    }
}
