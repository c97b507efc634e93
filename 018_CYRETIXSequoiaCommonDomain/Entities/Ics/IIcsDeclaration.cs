/*
 * Root of a declaration: its references and status, the declarant and representative, the active
 * border transport, and one consignment that holds house consignments and their items. Message
 * summaries list the messages exchanged for it, and audit fields track creation and change.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ics
{
    using System;
    using System.Collections.Generic;
    using Events;

    public interface IIcsDeclaration : ISequoiaEntity
    {
        string UniqueConsignmentReference { get; set; }

        string LocalReferenceNumber { get; set; }

        string MovementReferenceNumber { get; set; }

        DateTime? AcceptanceDateUtc { get; set; }

        /// <summary>
        /// Status is a nullable int code held beside a separate text description.
        /// </summary>
        int? DeclarationStatus { get; set; }

        string DeclarationStatusDescription { get; set; }

        DateTime? StatusDateTimeUtc { get; set; }

        string SpecificCircumstanceIndicator { get; set; }

        int? ReEntryIndicator { get; set; }

        IIcsParty Representative { get; set; }

        int? RepresentationStatus { get; set; }

        IIcsActiveBorderTransportMeans ActiveBorderTransportMeans { get; set; }

        IIcsDeclarationConsignment Consignment { get; set; }

        IIcsParty Declarant { get; set; }

        string CustomsOfficeOfFirstEntryReferenceNumber { get; set; }

        List<IIcsMessageSummary> MessageSummaries { get; set; }

        string LocalReferenceNumberSuffix { get; set; }

        string CreatedBy { get; set; }

        DateTime? CreatedOn { get; set; }

        string ModifiedBy { get; set; }

        /// <summary>
        /// Unlike ModifiedOn, this is a non-nullable Guid, so an unset value reads as Guid.Empty.
        /// </summary>
        Guid ModifiedByUserId { get; set; }

        DateTime? ModifiedOn { get; set; }
    }
}
