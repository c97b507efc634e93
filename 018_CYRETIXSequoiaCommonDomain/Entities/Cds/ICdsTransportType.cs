/*
 * Declares a transport type as an Int32 Type with a text Description.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsTransportType: ISequoiaEntity, IUniqueIdentifier
    {
        Int32 Type { get; set; }

        string Description { get; set; }
    }
}
