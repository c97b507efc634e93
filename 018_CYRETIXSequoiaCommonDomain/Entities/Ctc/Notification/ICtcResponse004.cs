/*
 * Body of the AmendmentAcceptance slot: references, submitted and accepted UTC times, the
 * departure office, the TIR holder number and the holder party.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse004 : ISequoiaEntity, IUniqueIdentifier
    {
        string LocalReferenceNumber { get; set; }
        string MovementReferenceNumber { get; set; }
        DateTime? AmendmentSubmittedUtc { get; set; }
        DateTime? AmendmentAcceptedUtc { get; set; }
        string DepartureCustomsOffice { get; set; }
        string TirHolderIdentificationNumber { get; set; }
        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }
    }
}
