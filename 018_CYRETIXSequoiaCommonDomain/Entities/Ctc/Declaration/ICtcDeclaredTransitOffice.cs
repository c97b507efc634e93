/*
 * A sequenced transit office with a reference number and an optional estimated arrival, which,
 * unlike other times here, has no Utc suffix.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcDeclaredTransitOffice : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string ReferenceNumber { get; set; }
        DateTime? EstimatedArrival { get; set; }
    }
}
