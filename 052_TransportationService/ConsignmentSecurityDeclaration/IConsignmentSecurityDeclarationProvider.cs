/*
 * Contract that returns a consignment security declaration for a parent entity identifier, using
 * the given credential as a second argument.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.TransportationService.ConsignmentSecurityDeclaration
{
    public interface IConsignmentSecurityDeclarationProvider
    {
        IConsignmentSecurityDeclaration GetConsignmentSecurityDeclaration(IEntityIdentifier parent, ICredential credential);
    }
}
