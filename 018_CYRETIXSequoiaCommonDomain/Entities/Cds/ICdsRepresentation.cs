/*
 * Declares a code and description pair whose Code is an Int32, not a string.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsRepresentation: ISequoiaEntity, IUniqueIdentifier
    {
        Int32 Code { get; set; }

        string Description { get; set; }
    }
}
