/*
 * Ties a credential entity to one user and one organisation by Guid.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Identity
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Events;

    public interface ICredential : ISequoiaEntity
    {
        Guid UserId { get; set; }

        Guid OrganisationId { get; set; }
    }
}
