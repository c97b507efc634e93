using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Defines operations that are provided by a data provider that can retrieve, create, update and delete persisted data
    /// required to support the <see cref="IGuaranteedMessageDeliveryService"/> service.
    /// </summary>
    public interface IHeliosGuaranteedMessageDeliveryServiceDataProvider
    {
        /// <summary>
        /// Inserts or update a message broker queue record. 
        /// </summary>
        /// <param name="messageBrokerQueueData"></param>
        /// <returns></returns>
        Boolean UpsertMessageBrokerQueueData(IHeliosMessageBrokerQueueData messageBrokerQueueData);

        /// <summary>
        /// Gets all message broker queue records that are to be reprocessed via direct service invocation.
        /// </summary>
        /// <returns></returns>
        IList<IHeliosMessageBrokerQueueData> GetRecordsToReprocess();

        /// <summary>
        /// Deletes a message broker queue record.
        /// </summary>
        /// <param name="processUri"></param>
        /// <param name="key"></param>
        void DeleteRecordFromMessageBrokerQueue(string processUri, string key);

        /// <summary>
        /// Obtains all relevant data for cds offline import declaration correlation.
        /// </summary>
        /// <param name="cdsOfflineImportDeclarationId"></param>
        ICdsOfflineImportDeclarationCorrelationData GetCdsOfflineImportDeclarationCorrelationData(Guid cdsOfflineImportDeclarationId);

        /// <summary>
        /// Creates or updates data related to cds offline import declaration correlation.
        /// </summary>
        /// <param name="correlationData"></param>
        void UpsertCdsOfflineImportDeclarationCorrelationData(ICdsOfflineImportDeclarationCorrelationData correlationData);
    }
}
