/*
 * Declares a numbered supporting document with a type, reference number and complement of
 * information; the header, consignment and item levels all list it.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks
{
    public interface ICtcUnloadingRemarksSupportingDocument : ISequoiaEntity
    {
        int? SequenceNumber { get; set; }
        string Type { get; set; }
        string ReferenceNumber { get; set; }
        string ComplementOfInformation { get; set; }
    }
}
