// Written for the build: the wrapper that the job opener hands to job creation for a safety and security declaration.
using CYRETIX.Sequoia.Server.Client.CdsService;

namespace CYRETIX.Sequoia.Client.Infrastructure.CustomObjects.SafetyAndSecurity
{
    /// <summary>
    /// The locally stored safety and security declaration that a new job is created from (or linked to); job creation
    /// pages and job builders recognise the declaration by this wrapper.
    /// </summary>
    public class SafetyAndSecurityJobOpenerDetailsWrapper
    {
        public SafetyAndSecurityJobOpenerDetailsWrapper(SafetyAndSecurityDeclarationLocalDetail safetyAndSecurityDeclarationLocalDetail)
        {
            SafetyAndSecurityDeclarationLocalDetail = safetyAndSecurityDeclarationLocalDetail;
        }

        public SafetyAndSecurityDeclarationLocalDetail SafetyAndSecurityDeclarationLocalDetail { get; private set; }
    }
}
