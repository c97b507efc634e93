/*
 * Declares a transport mode as an Int32 Mode with a text Description.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsTransportMode: ISequoiaEntity, IUniqueIdentifier
    {
        Int32 Mode { get; set; }

        string Description { get; set; }
    }
}
