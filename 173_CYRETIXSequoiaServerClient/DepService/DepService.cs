/*
 * Declares the Dep service client contract: creating, getting, deleting and status updates of
 * IDepHeader entities by IEntityIdentifier, the header linked to a declaration, and the arrival
 * response looked up by declarationUcr and part number.
 */
namespace CYRETIX.Sequoia.Server.Client.DepService
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Service.Contracts;

    /// <summary>
    /// Extending IServiceClient lets ServiceClientFactory resolve it.
    /// </summary>
    public interface IDepServiceClient : IServiceClient
    {
        IDepHeader CreateDepHeader(IDepHeader depHeaderToCreate);

        void DeleteDepHeader(CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier depHeaderIdentifier);

        IDepHeader GetDepHeader(CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier depHeaderIdentifier);

        IDepResponse GetResponseToDepArrival(string declarationUcr, string declarationUcrPartNumber);

        IDepHeader GetDepHeaderLinkedToDeclaration(CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier declarationEntityIdentifier);

        void UpdateDepStatus(CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier depHeaderIdentifier, DepStatus depStatus);
    }
}
