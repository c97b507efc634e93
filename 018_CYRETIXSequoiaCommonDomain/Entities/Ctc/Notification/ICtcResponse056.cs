/*
 * Declares a rejection response. It holds movement and local reference numbers, the rejection
 * type, time, code and reason, the departure office, holder and representative details, and a list
 * of functional errors.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse056 : ISequoiaEntity
    {
        string MovementReferenceNumber { get; set; }

        string LocalReferenceNumber { get; set; }

        string RejectionType { get; set; }

        DateTime? RejectionUtc { get; set; }

        string RejectionCode { get; set; }

        string RejectionReason { get; set; }

        string DepartureCustomsOffice { get; set; }

        string TirHolderIdentificationNumber { get; set; }

        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }

        string RepresentativeIdentificationNumber { get; set; }

        string RepresentativeStatus { get; set; }
        
        /// <summary>
        /// Shares the ICtcFunctionalError type with the 057 response, so changing that type changes
        /// both shapes.
        /// </summary>
        List<ICtcFunctionalError> Errors { get; set; }
    }
}
