/*
 * Body of WriteOffNotification: the movement reference, write-off UTC time, departure office, TIR
 * holder number, and the holder and guarantor parties.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse045 : ISequoiaEntity, IUniqueIdentifier
    {
        string MovementReferenceNumber { get; set; }
        DateTime? WriteOffUtc { get; set; }
        string DepartureCustomsOffice { get; set; }
        string TirHolderIdentificationNumber { get; set; }
        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }
        ICtcParty Guarantor { get; set; }
    }
}
