/*
 * Describes a process seen on a machine for an organisation, keyed by its own Guid, along with the
 * table it relates to and the users seen running it.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.EventLogging
{
    using System;
    using System.Collections.Generic;
    using Events;

    public interface IKnownProcess : ISequoiaEntity
    {
        Guid KnownProcessId { get; set; }
        Guid OrganisationId { get; set; }
        string OrganisationName { get; set; }
        string MachineName { get; set; }
        string ProcessName { get; set; }
        string TableName { get; set; }
        IList<string> Users { get; set; }
    }
}
