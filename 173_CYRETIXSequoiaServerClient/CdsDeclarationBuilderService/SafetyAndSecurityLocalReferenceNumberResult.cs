/*
 * Carries the local reference number string that the client returns when asked for the next safety
 * and security number.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService
{
    public class SafetyAndSecurityLocalReferenceNumberResult
    {
        public string LocalReferenceNumber { get; set;}
    }
}
