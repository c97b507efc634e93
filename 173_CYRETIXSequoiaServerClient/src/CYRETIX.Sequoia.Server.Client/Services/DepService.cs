namespace CYRETIX.Sequoia.Server.Client.DepService
{
    using CYRETIX.Sequoia.Common.DataExchange;
    using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Logging;
    using CYRETIX.Sequoia.Common.Wcf;
    using CYRETIX.Sequoia.Server.Client.Configuration;
    using CYRETIX.Sequoia.Service.Contracts;
    using CYRETIX.Sequoia.Service.Contracts.DepService.RequestMessages;
    using CYRETIX.Sequoia.Service.Contracts.DepService.ResponseMessages;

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
