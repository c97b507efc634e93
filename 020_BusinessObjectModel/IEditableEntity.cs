/*
 * Adds a modifier and a modification time to the creation details; both are nullable, so a record
 * can carry neither.
 */
using System;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public interface IEditableEntity : ICreationDetails
    {
        Guid? ModifiedBy { get; set; }
        DateTime? ModifiedOn { get; set; }
    }
}
