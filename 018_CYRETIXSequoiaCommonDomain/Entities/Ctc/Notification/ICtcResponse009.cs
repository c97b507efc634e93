/*
 * Body of the InvalidationDecision slot: references, request and decision times, and nullable
 * bools for the decision and for whether customs initiated it. It also holds a reason, the
 * departure office, the TIR holder number and the holder party.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse009 : ISequoiaEntity, IUniqueIdentifier
    {
        string LocalReferenceNumber { get; set; }
        string MovementReferenceNumber { get; set; }
        DateTime? InvalidationRequestUtc { get; set; }
        DateTime? InvalidationDecisionUtc { get; set; }
        bool? InvalidationDecision { get; set; }
        bool? InitiatedByCustoms { get; set; }
        string Reason { get; set; }
        string DepartureCustomsOffice { get; set; }
        string TirHolderIdentificationNumber { get; set; }
        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }
    }
}
