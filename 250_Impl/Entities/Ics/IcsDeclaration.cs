/*
 * Roots an ICS declaration. It holds the reference numbers and status, the representative and
 * declarant parties, the active border transport means and the consignment tree beneath it, plus
 * audit fields and message summaries. It is a plain data holder whose children are linked only by
 * reference. Nothing here fills Parent on the children or derives the status description from the
 * status code.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using System;
    using System.Collections.Generic;

    public class IcsDeclaration : IIcsDeclaration
    {
        public Guid Id { get; set; }
        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }
        public string UniqueConsignmentReference { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public DateTime? AcceptanceDateUtc { get; set; }
        /// <summary>
        /// Status is kept both as a nullable code and as a description string, and the two are set
        /// independently.
        /// </summary>
        public int? DeclarationStatus { get; set; }
        public string DeclarationStatusDescription { get; set; }
        public DateTime? StatusDateTimeUtc { get; set; }
        public string SpecificCircumstanceIndicator { get; set; }
        public int? ReEntryIndicator { get; set; }
        /// <summary>
        /// The representative and the declarant are both IIcsParty, so the same party shape serves
        /// every role in the tree.
        /// </summary>
        public IIcsParty Representative { get; set; }
        public int? RepresentationStatus { get; set; }
        public IIcsActiveBorderTransportMeans ActiveBorderTransportMeans { get; set; }
        public IIcsDeclarationConsignment Consignment { get; set; }
        public IIcsParty Declarant { get; set; }
        public string CustomsOfficeOfFirstEntryReferenceNumber { get; set; }
        /// <summary>
        /// Stored apart from LocalReferenceNumber; the class does not combine the two.
        /// </summary>
        public string LocalReferenceNumberSuffix { get; set; }
        /// <summary>
        /// The audit fields mix forms: creator and modifier are kept as strings, and the modifier
        /// also as a non-nullable Guid, which holds a value even when never set.
        /// </summary>
        public string CreatedBy { get; set; }                   //Added for Audit purpose
        public DateTime? CreatedOn { get; set; }               //Added for Audit purpose
        public string ModifiedBy { get; set; }                  //Added for Audit purpose
        public Guid ModifiedByUserId { get; set; }              //Added for Audit purpose
        public DateTime? ModifiedOn { get; set; }                  //Added for Audit purpose
        /// <summary>
        /// Initialized empty so summaries can be appended without a null check.
        /// </summary>
        public List<IIcsMessageSummary> MessageSummaries { get; set; } = new List<IIcsMessageSummary>();
    }
}
