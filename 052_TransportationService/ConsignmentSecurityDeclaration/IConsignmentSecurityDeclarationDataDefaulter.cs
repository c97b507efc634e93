/*
 * Contract for a consignment security declaration step: an integer Priority and a void DefaultData
 * taking the declaration and a user credential.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration
{
    public interface IConsignmentSecurityDeclarationDataDefaulter
    {
        int Priority { get; }

        void DefaultData(IConsignmentSecurityDeclaration csd, ICredential userCredential);
    }
}
