/*
 * Body of the notification to amend a declaration: the movement reference, notification time,
 * departure office and holder details, plus a list of ICtcFunctionalError entries that point at
 * the fields concerned.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse022 : ISequoiaEntity, IUniqueIdentifier
    {
        string MovementReferenceNumber { get; set; }
        DateTime? AmendmentNotificationUtc { get; set; }
        string DepartureCustomsOffice { get; set; }
        string TirHolderIdentificationNumber { get; set; }
        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }
        List<ICtcFunctionalError> FunctionalErrors { get; set; }
    }
}
