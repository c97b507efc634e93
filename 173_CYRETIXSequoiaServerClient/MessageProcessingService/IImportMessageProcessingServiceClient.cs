namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
    using System.Collections.Generic;

    /// <summary>
    /// Service client to access functionality exposed by the Import Message Processing Service
    /// </summary>
    public interface IImportMessageProcessingServiceClient : IServiceClient
    {
        /// <summary>
        /// Tranmits a query for accepted Declaration's
        /// </summary>
        /// <param name="declarationQueryCriteria">
        /// The declaration Query Criteria.
        /// </param>
        void TransmitQueryForAcceptedDeclarations(IList<IGbDeclarationIdentifier> declarationQueryCriteria);
    }
}
