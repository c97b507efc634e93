/*
 * Holds one container entry as a plain data object with an identifier, a parent entity link and a
 * number string, with no logic of its own.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Cds.SafetyAndSecurity;

    public class SafetyAndSecurityContainer : ISafetyAndSecurityContainer
    {
        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        public string Number { get; set; }
    }
}
