namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    /// <summary>
    /// CDS Offline Import Declaration.
    /// </summary>
    public class CdsOfflineImportDeclaration : ICdsOfflineImportDeclaration
    {
        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        #region ICdsOfflineImportDeclaration Members

        /// <summary>
        /// Gets or sets SubType.
        /// </summary>
        public string SubType { get; set; }

        /// <summary>
        /// Gets or sets AuthorisedTrader.
        /// </summary>
        public IAccountLookup AuthorisedTrader { get; set; }

        /// <summary>
        /// Gets or sets OfflineAcceptanceDate.
        /// </summary>
        public DateTime OfflineAcceptanceDate { get; set; }

        /// <summary>
        /// Gets or sets IsCfsp.
        /// </summary>
        public bool IsCfsp { get; set; }

        /// <summary>
        /// Gets or sets UniqueConsignmentReference.
        /// </summary>
        public string UniqueConsignmentReference { get; set; }

        /// <summary>
        /// Gets or sets UniqueConsignmentReferencePart.
        /// </summary>
        public string UniqueConsignmentReferencePart { get; set; }

        /// <summary>
        /// Gets or sets LocalReferenceNumber.
        /// </summary>
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets MovementReferenceNumber.
        /// </summary>
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets CustomsProcedureCode.
        /// </summary>
        public string CustomsProcedureCode { get; set; }

        /// <summary>
        /// Gets or sets WarehouseAuthorisation.
        /// </summary>
        public string WarehouseAuthorisation { get; set; }

        /// <summary>
        /// Gets or sets WarehouseSite.
        /// </summary>
        public IWarehouseSiteLookup WarehouseSite { get; set; }

        /// <summary>
        /// Gets or sets the CreatedBy.
        /// </summary>
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn.
        /// </summary>
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedBy.
        /// </summary>
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedOn.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the Row Version.
        /// </summary>
        public int RowVersion { get; set; }

        /// <summary>
        /// Gets or sets AgentBranchReference.
        /// </summary>
        public string AgentBranchReference { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether IsDeleted.
        /// </summary>
        public bool IsDeleted { get; set; }

        #endregion
    }
}
