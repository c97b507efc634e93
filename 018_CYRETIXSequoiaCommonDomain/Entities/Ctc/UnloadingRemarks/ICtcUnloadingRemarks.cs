/*
 * Declares an unloading-remarks record. It holds trader and movement identifiers, the destination
 * office and trader, unloading outcome flags and date, consignment mass and reference, and lists
 * of routing countries, equipment, transport means and documents. It also holds nested house
 * consignments, a message summary, latest-status fields and audit stamps. House consignments
 * repeat the document lists, and their items repeat them a third time.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks
{
    public interface ICtcUnloadingRemarks : ISequoiaEntity
    {
        string DeclarantEori { get; set; }
        string MovementReferenceNumber { get; set; }
        string TraderReference { get; set; }
        string OtherThingsToReport { get; set; }

        string DestinationCustomsOffice { get; set; }
        string TraderAtDestination { get; set; }
        string TraderAtDestinationName { get; set; }
        /// <summary>
        /// The id is nullable next to the text and name fields, so a destination trader can be held
        /// without a linked id.
        /// </summary>
        Guid? TraderAtDestinationId { get; set; }

        /// <summary>
        /// Conform, UnloadingCompleted and SealsInGoodState are bool?, so each has a third,
        /// unanswered state that differs from false.
        /// </summary>
        bool? Conform { get; set; }
        bool? UnloadingCompleted { get; set; }
        DateTime? UnloadingDate { get; set; }
        bool? SealsInGoodState { get; set; }
        string UnloadingRemark { get; set; }

        decimal? GrossMass { get; set; }
        string UniqueConsignmentReference { get; set; }

        List<ICtcRoutingCountry> RoutingCountries { get; set; }
        List<ICtcTransportEquipment> TransportEquipment { get; set; }
        List<ICtcTransportMeans> DepartureMeans { get; set; }
        List<ICtcUnloadingRemarksSupportingDocument> SupportingDocuments { get; set; }
        List<ICtcDocument> TransportDocuments { get; set; }
        List<ICtcDocument> AdditionalReference { get; set; }

        List<ICtcUnloadingRemarksHouseConsignment> HouseConsignments { get; set; }

        List<ICtcMessageSummary> MessagesSummary { get; set; }

        /// <summary>
        /// Description, code and time are independent nullable properties; this interface does not
        /// keep them in step.
        /// </summary>
        string LatestStatusDescription { get; set; }
        int? LatestStatusCode { get; set; }
        DateTime? LatestStatusTimeUtc { get; set; }

        string CreatedBy { get; set; }
        /// <summary>
        /// CreatedOn and ModifiedOn are non-nullable, so an unset value reads as DateTime.MinValue
        /// instead of null, while the paired By fields are strings.
        /// </summary>
        DateTime CreatedOn { get; set; }
        string ModifiedBy { get; set; }
        DateTime ModifiedOn { get; set; }
    }
}
