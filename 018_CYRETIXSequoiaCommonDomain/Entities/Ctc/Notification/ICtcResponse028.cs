/*
 * Body of the MrnAllocated slot: local and movement references, the acceptance date, the departure
 * office, the TIR holder number and the holder party.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse028 : ISequoiaEntity, IUniqueIdentifier
    {
        string LocalReferenceNumber { get; set; }
        string MovementReferenceNumber { get; set; }
        DateTime? AcceptanceDate { get; set; }
        string DepartureCustomsOffice { get; set; }
        string TirHolderIdentificationNumber { get; set; }
        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }
    }
}
