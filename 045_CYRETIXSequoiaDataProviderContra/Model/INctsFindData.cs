namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsFindData DataProvider contract class
    /// </summary>    
    public interface INctsFindData
    {
        /// <summary>
        /// Gets or sets the MovementId
        /// </summary>
        Guid MovementId { get; set; }

        /// <summary>
        /// Gets or sets the DeclarationId
        /// </summary>
        Guid? DeclarationId { get; set; }

        /// <summary>
        /// Gets or sets the ArrivalId
        /// </summary>
        Guid? ArrivalId { get; set; }

        /// <summary>
        /// Gets or sets the MovementType
        /// </summary>
        string MovementType { get; set; }

        /// <summary>
        /// Gets or sets the DeclarationType
        /// </summary>
        string DeclarationType { get; set; }

        /// <summary>
        /// Gets or sets the LocalReferenceNumber
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the MovementReferenceNumber
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the DeclarationStatus
        /// </summary>
        string DeclarationStatus { get; set; }

        /// <summary>
        /// Gets or sets the MovementStatus
        /// </summary>
        string MovementStatus { get; set; }

        /// <summary>
        /// Gets or sets the MovementStatusDetail
        /// </summary>
        string MovementStatusDetail { get; set; }

        /// <summary>
        /// Gets or sets the MovementStatusDate
        /// </summary>
        DateTime MovementStatusDate { get; set; }

        /// <summary>
        /// Gets or sets the IntoTransitDate
        /// </summary>
        DateTime? IntoTransitDate { get; set; }

        /// <summary>
        /// Gets or sets the WriteOffDate
        /// </summary>
        DateTime? WriteOffDate { get; set; }

        /// <summary>
        /// Gets or sets the Procedure
        /// </summary>
        string Procedure { get; set; }

        /// <summary>
        /// Gets or sets the ConsigneeName
        /// </summary>
        string ConsigneeName { get; set; }

        /// <summary>
        /// Gets or sets the ConsigneeEori
        /// </summary>
        string ConsigneeEori { get; set; }

        /// <summary>
        /// Gets or sets the ConsignorName
        /// </summary>
        string ConsignorName { get; set; }

        /// <summary>
        /// Gets or sets the ConsignorEori
        /// </summary>
        string ConsignorEori { get; set; }

        /// <summary>
        /// Gets or sets the PrincipalName
        /// </summary>
        string PrincipalName { get; set; }

        /// <summary>
        /// Gets or sets the PrincipalEori
        /// </summary>
        string PrincipalEori { get; set; }

        /// <summary>
        /// Gets or sets the GuaranteeDetail
        /// </summary>
        string GuaranteeDetail { get; set; }

        /// <summary>
        /// Gets or sets the DestinationCountry
        /// </summary>
        string DestinationCountry { get; set; }

        /// <summary>
        /// Gets or sets the DispatchCountry
        /// </summary>
        string DispatchCountry { get; set; }

        /// <summary>
        /// Gets or sets the TransportIdentity
        /// </summary>
        string TransportIdentity { get; set; }

        /// <summary>
        /// Gets or sets the TransportCountry
        /// </summary>
        string TransportCountry { get; set; }

        /// <summary>
        /// Gets or sets the TransportMode
        /// </summary>
        string TransportMode { get; set; }

        /// <summary>
        /// Gets or sets the TotalGrossMass
        /// </summary>
        decimal? TotalGrossMass { get; set; }

        /// <summary>
        /// Gets or sets the CreatedBy
        /// </summary>
        string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedBy
        /// </summary>
        string ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the ModifiedOn
        /// </summary>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the PotentialGuaranteeAmount
        /// </summary>
        decimal? PotentialGuaranteeAmount { get; set; }
    }
}
