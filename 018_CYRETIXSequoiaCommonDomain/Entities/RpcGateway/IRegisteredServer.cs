/*
 * A registered server tied to one organisation, with the names of its contracts held as plain
 * strings.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.RpcGateway
{
    public interface IRegisteredServer : ISequoiaEntity, IUniqueIdentifier
    {
        Guid OrganisationId { get; set; } 

        string OrganisationName { get; set; }

        IList<string> Contracts { get; set; }
    }
}
