namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsMovementData DataProvider contract class
    /// </summary>    
    public interface INctsMovementData
    {
        /// <summary>
        /// Gets or sets the NctsMovementId
        /// </summary>
        Guid NctsMovementId { get; set; }

        /// <summary>
        /// Gets or sets the DispatchCountryId
        /// </summary>
        Guid? DispatchCountryId { get; set; }

        /// <summary>
        /// Gets or sets the DestinationCountryId
        /// </summary>
        Guid? DestinationCountryId { get; set; }

        /// <summary>
        /// Gets or sets the ConsignorId
        /// </summary>
        Guid? ConsignorId { get; set; }

        /// <summary>
        /// Gets or sets the ConsigneeId
        /// </summary>
        Guid? ConsigneeId { get; set; }

        /// <summary>
        /// Gets or sets the TransportModeId
        /// </summary>
        Guid? TransportModeId { get; set; }

        /// <summary>
        /// Gets or sets the TransportCountryId
        /// </summary>
        Guid? TransportCountryId { get; set; }

        /// <summary>
        /// Gets or sets the NctsStatusId
        /// </summary>
        Guid? NctsStatusId { get; set; }

        /// <summary>
        /// Gets or sets the FallbackId
        /// </summary>
        Guid? FallbackId { get; set; }

        /// <summary>
        /// Gets or sets the LocalReference
        /// </summary>
        string LocalReference { get; set; }

        /// <summary>
        /// Gets or sets the MovementReference
        /// </summary>
        string MovementReference { get; set; }

        /// <summary>
        /// Gets or sets the TransportIdentity
        /// </summary>
        string TransportIdentity { get; set; }

        /// <summary>
        /// Gets or sets the StatusDateTime
        /// </summary>
        DateTime? StatusDateTime { get; set; }

        /// <summary>
        /// Gets or sets the FallbackDateTime
        /// </summary>
        DateTime? FallbackDateTime { get; set; }

        /// <summary>
        /// Gets or sets the WriteOffDate
        /// </summary>
        DateTime? WriteOffDate { get; set; }

        /// <summary>
        /// Gets or sets the IntoTransitDate
        /// </summary>
        DateTime? IntoTransitDate { get; set; }

        /// <summary>
        /// Gets or sets the GoodsReleaseDate
        /// </summary>
        DateTime? GoodsReleaseDate { get; set; }

        /// <summary>
        /// Gets or sets the IsDeleted
        /// </summary>
        bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the MovementType
        /// </summary>
        int MovementType { get; set; }

        /// <summary>
        /// Gets or sets the CreatedBy
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedBy
        /// </summary>
        Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedOn
        /// </summary>
        DateTime? ModifiedOn { get; set; }
    }
}
