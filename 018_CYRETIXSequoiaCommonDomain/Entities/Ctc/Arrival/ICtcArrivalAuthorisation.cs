/*
 * A sequenced authorisation entry on an arrival, holding a type and a reference number.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival
{
    public interface ICtcArrivalAuthorisation : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string Type { get; set; }
        string ReferenceNumber { get; set; }
    }
}
