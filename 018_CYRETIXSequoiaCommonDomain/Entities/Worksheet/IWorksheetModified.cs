/*
 * A minimal record of when a worksheet, identified by its reference, was last modified.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Worksheet
{
    public interface IWorksheetModified : ISequoiaEntity, IUniqueIdentifier
    {
        string WorksheetReference { get; set; }

        DateTime ModifiedOn { get; set; }
    }
}
