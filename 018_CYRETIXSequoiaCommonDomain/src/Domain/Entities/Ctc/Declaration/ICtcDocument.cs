/*
 * Document entity contract with a nullable sequence number and free-form type and reference number
 * strings.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
    public interface ICtcDocument : ISequoiaEntity, IUniqueIdentifier
    {
        int? SequenceNumber { get; set; }
        string Type { get; set; }
        string ReferenceNumber { get; set; }
    }
}
