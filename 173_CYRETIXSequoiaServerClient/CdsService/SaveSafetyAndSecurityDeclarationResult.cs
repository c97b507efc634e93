/*
 * Holds an identifier for a saved safety and security declaration, a status description, and
 * nullable created and modified audit fields.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Events;

    public class SaveSafetyAndSecurityDeclarationResult
    {
        public IEntityIdentifier SafetyAndSecurityDeclarationEntityIdentifier { get; set; }

        public string StatusDescription { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }
    }
}
