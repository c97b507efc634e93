/*
 * Declares a response record keyed by movement reference number. It carries an acceptance time,
 * the departure office, holder details and two child lists. One list holds guarantee references
 * with a code and reason. The other holds invalid references with a reason code, text and
 * description. Both child interfaces are declared in this file next to the parent that lists them.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse055 : ISequoiaEntity
    {
        string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Nullable, so a missing acceptance time stays null rather than defaulting to
        /// DateTime.MinValue.
        /// </summary>
        DateTime? DeclarationAcceptanceUtc { get; set; }

        string DepartureCustomsOffice { get; set; }

        string TirHolderIdentificationNumber { get; set; }

        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }

        /// <summary>
        /// Interfaces cannot initialise properties, so this list and the one below may be null as
        /// well as empty unless the implementing class assigns them.
        /// </summary>
        List<ICtcResponse055GuaranteeReference> GuaranteeReference { get; set; }

        List<ICtcResponse055InvalidGuaranteeReference> InvalidGuaranteeReference { get; set; }
    }

    public interface ICtcResponse055GuaranteeReference : ISequoiaEntity
    {
        /// <summary>
        /// Nullable sequence number; this interface enforces no ordering or uniqueness among
        /// entries.
        /// </summary>
        int? SequenceNumber { get; set; } 
        
        string ReferenceNumber { get; set; }
        
        string Code { get; set; }
        
        string Reason { get; set; }
    }

    public interface ICtcResponse055InvalidGuaranteeReference : ISequoiaEntity
    {
        int? SequenceNumber { get; set; }
        
        string ReferenceNumber { get; set; }
        
        string InvalidReasonCode { get; set; }
        
        string InvalidReasonText { get; set; }
        
        string InvalidCodeDescription { get; set; }
    }
}
