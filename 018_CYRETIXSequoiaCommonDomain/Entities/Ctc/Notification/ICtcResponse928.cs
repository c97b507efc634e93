/*
 * Declares a minimal response with a local reference number, departure office, holder
 * identification number and holder party, but no movement reference number or time.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse928 : ISequoiaEntity
    {
        string LocalReferenceNumber { get; set; }

        string DepartureCustomsOffice { get; set; }

        string TirHolderIdentificationNumber { get; set; }

        ICtcParty HolderOfTheTransitProcedureAddress { get; set; }
    }
}
