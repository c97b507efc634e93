using System;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for find searches.
    /// </summary>
    public interface INctsFind : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets identifier of entity
        /// </summary>
        /// <value>
        /// Indentifier of entity of type Movement
        /// </value>
        IEntityIdentifier MovementIdentifier { get; set; }

        /// <summary>
        /// Gets or sets identifier of entity
        /// </summary>
        /// <value>
        /// Indentifier of entity of type NctsArrivalEnRouteEvent
        /// </value>
        IEntityIdentifier ArrivalIdentifier { get; set; }

        /// <summary>
        /// Gets or sets identifier of entity
        /// </summary>
        /// <value>
        /// Indentifier of entity of type NctsDeclaration
        /// </value>
        IEntityIdentifier DeclarationIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the type of the movement.
        /// </summary>
        /// <value>
        /// The type of the movement.
        /// </value>
        string MovementType { get; set; }

        /// <summary>
        /// Gets or sets the type of the declaration.
        /// </summary>
        /// <value>
        /// The type of the declaration.
        /// </value>
        string DeclarationType { get; set; }

        /// <summary>
        /// Gets or sets the trader reference.
        /// </summary>
        /// <value>
        /// The local reference number.
        /// </value>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the movement reference.
        /// </summary>
        /// <value>
        /// The movement reference number.
        /// </value>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the status of the declaration.
        /// </summary>
        /// <value>
        /// The declaration status.
        /// </value>
        string DeclarationStatus { get; set; }

        /// <summary>
        /// Gets or sets the status of the movement.
        /// </summary>
        /// <value>
        /// The movement status.
        /// </value>
        string MovementStatus { get; set; }

        /// <summary>
        /// Gets or sets the status detail.
        /// </summary>
        /// <value>
        /// The movement status detail.
        /// </value>
        string MovementStatusDetail { get; set; }

        /// <summary>
        /// Gets or sets the movement status date.
        /// </summary>
        /// <value>
        /// The date of movement status.
        /// </value>
        DateTime MovementStatusDate { get; set; }

        /// <summary>
        /// Gets or sets the date the movement moved into transit.
        /// </summary>
        /// <value>
        /// The into transit date.
        /// </value>
        Nullable<DateTime> IntoTransitDate { get; set; }

        /// <summary>
        /// Gets or sets the date the movement was closed/cancelled.
        /// </summary>
        /// <value>
        /// The write off date.
        /// </value>
        Nullable<DateTime> WriteOffDate { get; set; }

        /// <summary>
        /// Gets or sets the procedure of the declaration.
        /// </summary>
        /// <value>
        /// The procedure.
        /// </value>
        string Procedure { get; set; }

        /// <summary>
        /// Gets or sets the name of the consignee.
        /// </summary>
        /// <value>
        /// The name of the consignee.
        /// </value>
        string ConsigneeName { get; set; }

        /// <summary>
        /// Gets or sets the consignee EORI.
        /// </summary>
        /// <value>
        /// The consignee EORI.
        /// </value>
        string ConsigneeEori { get; set; }

        /// <summary>
        /// Gets or sets the name of the consignor.
        /// </summary>
        /// <value>
        /// The name of the consignor.
        /// </value>
        string ConsignorName { get; set; }

        /// <summary>
        /// Gets or sets the consignor EORI.
        /// </summary>
        /// <value>
        /// The consignor EORI.
        /// </value>
        string ConsignorEori { get; set; }

        /// <summary>
        /// Gets or sets the name of the principal.
        /// </summary>
        /// <value>
        /// The name of the principal.
        /// </value>
        string PrincipalName { get; set; }

        /// <summary>
        /// Gets or sets the principal EORI.
        /// </summary>
        /// <value>
        /// The principal EORI.
        /// </value>
        string PrincipalEori { get; set; }

        /// <summary>
        /// Gets or sets the amount of the guarantee.
        /// </summary>
        /// <value>
        /// The guarantee amount.
        /// </value>
        Nullable<decimal> GuaranteeAmount { get; set; }
        
        /// <summary>
        /// Gets or sets the guarantee reference number.
        /// </summary>
        /// <value>
        /// The guarantee reference number.
        /// </value>
        string GuaranteeReference { get; set; }

        /// <summary>
        /// Gets or sets the destination country.
        /// </summary>
        /// <value>
        /// The destination country.
        /// </value>
        string DestinationCountry { get; set; }

        /// <summary>
        /// Gets or sets the dispatch country.
        /// </summary>
        /// <value>
        /// The dispatch country.
        /// </value>
        string DispatchCountry { get; set; }

        /// <summary>
        /// Gets or sets the crossing the border transport identity.
        /// </summary>
        /// <value>
        /// The transport identity.
        /// </value>
        string TransportIdentity { get; set; }

        /// <summary>
        /// Gets or sets the crossing the border transport country.
        /// </summary>
        /// <value>
        /// The border transport country.
        /// </value>
        string TransportCountry { get; set; }

        /// <summary>
        /// Gets or sets the crossing borders transport type.
        /// </summary>
        /// <value>
        /// The border transport mode.
        /// </value>
        string TransportMode { get; set; }

        /// <summary>
        /// Gets or sets the total gross mass.
        /// </summary>
        /// <value>
        /// The total gross mass.
        /// </value>
        Nullable<decimal> TotalGrossMass { get; set; }

        /// <summary>
        /// Gets or sets the creator.
        /// </summary>
        /// <value>
        /// The creator.
        /// </value>
        string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        /// <value>
        /// The creation date.
        /// </value>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the modifier.
        /// </summary>
        /// <value>
        /// The modifier.
        /// </value>
        string ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the modification date.
        /// </summary>
        /// <value>
        /// The modified date.
        /// </value>
        Nullable<DateTime> ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the potential guarantee amount.
        /// </summary>
        /// <value>
        /// The potential guarantee amount.
        /// </value>
        Nullable<decimal> PotentialGuaranteeAmount { get; set; }
    }
}
