/*
 * Body of RecoveryNotification: the movement reference, acceptance and notification UTC times,
 * notification text, and the claimed amount with its currency string. It also holds the departure
 * and recovery offices, the TIR holder number, and the holder and guarantor parties.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse035 : ISequoiaEntity, IUniqueIdentifier
    {
        string MovementReferenceNumber { get; set; }
        DateTime? AcceptanceDateUtc { get; set; }
        DateTime? RecoveryNotificationUtc { get; set; }
        string RecoveryNotification { get; set; }
        decimal? AmountClaimed { get; set; }
        string Currency { get; set; }
        string DepartureCustomsOffice { get; set; }
        string DepartureRecoveryCustomsOffice { get; set; }
        string TirHolderIdentificationNumber { get; set; }
        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }
        ICtcParty Guarantor { get; set; }
    }
}
