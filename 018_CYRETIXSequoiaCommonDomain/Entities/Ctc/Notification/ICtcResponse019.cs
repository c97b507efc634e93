/*
 * Body of the Discrepancies slot: the movement reference, notification time and text, the
 * departure office, the TIR holder number, and both the holder and the guarantor as ICtcParty.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse019 : ISequoiaEntity, IUniqueIdentifier
    {
        string MovementReferenceNumber { get; set; }
        DateTime? NotificationUtc { get; set; }
        string NotificationText { get; set; }
        string DepartureCustomsOffice { get; set; }
        string TirHolderIdentificationNumber { get; set; }
        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }
        ICtcParty Guarantor { get; set; }
    }
}
