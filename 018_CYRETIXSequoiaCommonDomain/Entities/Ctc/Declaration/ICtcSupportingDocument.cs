/*
 * A sequenced supporting document with a type, reference number, optional document line item
 * number and complement of information.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcSupportingDocument : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string Type { get; set; }
        string ReferenceNumber { get; set; }
        int? DocumentLineItemNumber { get; set; }
        string ComplementOfInformation { get; set; }
    }
}
