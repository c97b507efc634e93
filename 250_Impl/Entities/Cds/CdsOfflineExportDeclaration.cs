namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    /// <summary>
    /// CDS Offline Export Declaration.
    /// </summary>
    public class CdsOfflineExportDeclaration : ICdsOfflineExportDeclaration
    {
        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        #region ICdsOfflineExportDeclaration Members
        /// <summary>
        /// Gets or sets UniqueConsignmentReference.
        /// </summary>
        public string UniqueConsignmentReference { get; set; }

        /// <summary>
        /// Gets or sets MovementReferenceNumber.
        /// </summary>
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets DeclarationStatus.
        /// </summary>
        public ICdsDeclarationStatusLookup DeclarationStatus { get; set; }

        /// <summary>
        /// Gets or sets the Row Version.
        /// </summary>
        public int RowVersion { get; set; }

        /// <summary>
        /// Gets or sets StatusOfEntry.
        /// </summary>
        public string StatusOfEntry { get; set; }

        /// <summary>
        /// Gets or sets ImportClearanceStatus.
        /// </summary>
        public string ImportClearanceStatus { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn.
        /// </summary>
        public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedOn.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }
        #endregion
    }
}
