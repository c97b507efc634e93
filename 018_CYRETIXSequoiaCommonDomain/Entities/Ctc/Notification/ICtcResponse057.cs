/*
 * Declares a rejection response tied to a destination office and destination trader rather than a
 * departure office and holder. Its rejection fields and error list match the 056 shape.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification
{
    public interface ICtcResponse057 : ISequoiaEntity
    {
        string MovementReferenceNumber { get; set; }

        string RejectionType { get; set; }

        DateTime? RejectionUtc { get; set; }

        string RejectionCode { get; set; }

        string RejectionReason { get; set; }

        string DestinationCustomsOffice { get; set; }

        string DestinationTraderIdentificationNumber { get; set; }
        
        List<ICtcFunctionalError> Errors { get; set; }
    }
}
