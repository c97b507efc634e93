/*
 * Body of NoReleaseForTransit: the movement reference, submission time, a code with its text and a
 * separate CodeDescription, the departure office, the TIR holder number and holder party, plus a
 * representative of the declaration's type.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse051 : ISequoiaEntity, IUniqueIdentifier
    {
        string MovementReferenceNumber { get; set; }
        DateTime? DeclarationSubmissionUtc { get; set; }
        string Code { get; set; }
        string Text { get; set; }
        string DepartureCustomsOffice { get; set; }
        string TirHolderIdentificationNumber { get; set; }
        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }
        Declaration.ICtcRepresentative Representative { get; set; }
        string CodeDescription { get; set; }
    }
}
