/*
 * Create, read, update and delete for consolidations, along with separate MUCR close records keyed
 * by consolidation. GetFinalisableConsolidations filters by consolidation type, and its master
 * filter defaults to null so it can be left out. Consolidations available for a CTC movement are
 * returned one page at a time by query and page number.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface IConsolidationDataProvider
    {
        IConsolidationData GetConsolidation(Guid consolidationId);

        /// <summary>
        /// Returns consolidation data rather than void, so callers take the returned object as the
        /// result of creation.
        /// </summary>
        IConsolidationData CreateConsolidation(IConsolidationData consolidation);

        IList<IConsolidationData> GetConsolidations(ISequoiaQuery sequoiaQuery);

        IList<IConsolidationData> GetFinalisableConsolidations(Guid consolidationTypeId, string masterToMatchOn = null);

        void DeleteConsolidation(Guid consolidationId);

        void UpdateConsolidation(IConsolidationData consolidation);

        /// <summary>
        /// Upsert, where UpdateConsolidationMucrClose is an update only.
        /// </summary>
        void UpsertConsolidationMucrClose(IConsolidationMucrCloseData mucrCloseDataDetails);

        void DeleteConsolidationMucrClose(Guid consolidationId);

        IList<IConsolidationMucrCloseData> GetConsolidationMucrCloseRecords();

        void UpdateConsolidationMucrClose(IConsolidationMucrCloseData recordsToClose);

        IGetAvailableConsolidationsForCtcMovementData GetAvailableConsolidationsForCtcMovement(ISequoiaQuery sequoiaQuery, int pageNumber);
    }
}
