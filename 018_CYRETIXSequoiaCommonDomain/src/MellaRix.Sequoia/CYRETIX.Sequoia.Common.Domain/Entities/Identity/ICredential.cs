namespace CYRETIX.Sequoia.Common.Domain.Entities.Identity
{
    using System;
    using CYRETIX.Sequoia.Platform.Security.Identity;
    using CYRETIX.Sequoia.Common.Domain.Environment;
    using CYRETIX.Sequoia.Common.Domain.Enumeration;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Platform.Services.Messaging.Tasks;

    public interface ICredential : ISequoiaEntity
    {
        Guid UserId { get; set; }

        Guid OrganisationId { get; set; }
    }
}
