/*
 * Converts transfer batches from domain entity to data record, and from data record to DTO.
 * InjectFrom copies the scalar fields. Fields whose names differ across the shapes (Id,
 * TransferCosts and CostsTransferred, TimeStamp and BatchTimeStamp) are then set by hand. Status
 * and accounting system travel as ids, and ToDto resolves each one with a single uncached call to
 * the lookup service.
 */
namespace CYRETIX.Sequoia.JobCostingService.Model
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

    using Omu.ValueInjecter;

    internal static class TransferBatchExtensions
    {
        internal static ITransferBatchData ToData(this Common.Domain.Entities.JobCosting.ITransferBatch domain)
        {
            var transferBatch = new TransferBatchData();
            transferBatch.InjectFrom(domain);

            transferBatch.TransferBatchId = domain.Id;
            // A batch with no id yet gets an empty BatchReference, replacing any value InjectFrom
            // copied.
            if (transferBatch.TransferBatchId == Guid.Empty)
            {
                transferBatch.BatchReference = "";
            }

            // The flag names differ between the domain entity and the data record, so InjectFrom
            // cannot match them.
            transferBatch.CostsTransferred = domain.TransferCosts;
            transferBatch.SalesTransferred = domain.TransferSales;

            // The accounting system and status ids are set only for a present reference with a
            // non-empty id. Otherwise they stay at Guid.Empty, which ToDto reads as no lookup.
            if (domain.AccountingSystem != null && domain.AccountingSystem.Id != Guid.Empty)
            {
                transferBatch.AccountingSystemId = domain.AccountingSystem.Id;
            }

            if (domain.TransferBatchStatus != null && domain.TransferBatchStatus.Id != Guid.Empty)
            {
                transferBatch.TransferBatchStatusId = domain.TransferBatchStatus.Id;
            }

            // TransferBatchHistory
            transferBatch.TransferBatchHistory = new List<ITransferBatchHistoryData>();
            // The history list is always created first, so a null domain history yields an empty
            // list, never null.
            if (domain.TransferBatchHistory != null)
            {
                foreach (var transferBatchHistory in domain.TransferBatchHistory)
                {
                    var history = new TransferBatchHistoryData();
                    history.InjectFrom(transferBatchHistory);
                    history.TransferBatchHistoryId = transferBatchHistory.Id;
                    history.BatchTimeStamp = transferBatchHistory.TimeStamp;

                    // A history entry without a parent keeps whatever TransferBatchId InjectFrom
                    // gave it.
                    if (transferBatchHistory.Parent != null)
                    {
                        history.TransferBatchId = transferBatchHistory.Parent.Id;
                    }

                    transferBatch.TransferBatchHistory.Add(history);
                }
            }

            return transferBatch;
        }

        internal static TransferBatchDto ToDto(this ITransferBatchData batchData, ISequoiaEntityLookupService lookupService)
        {
            TransferBatchDto transferBatchDTO = new TransferBatchDto();
            transferBatchDTO.InjectFrom(batchData);

            transferBatchDTO.TransferCosts = batchData.CostsTransferred;
            transferBatchDTO.TransferSales = batchData.SalesTransferred;

            // Each non-empty id makes one lookup call. If the lookup returns null, the DTO field
            // is left unset.
            if (batchData.TransferBatchStatusId != Guid.Empty)
            {
                ITransferBatchStatusLookup batchStatus = GetLookup<ITransferBatchStatusLookup>(batchData.TransferBatchStatusId, lookupService);
                if (batchStatus != null)
                {
                    transferBatchDTO.TransferBatchStatus = batchStatus.ToDto();
                }
            }

            if (batchData.AccountingSystemId != Guid.Empty)
            {
                IAccountingSystemLookup accountingSystem = GetLookup<IAccountingSystemLookup>(batchData.AccountingSystemId, lookupService);
                if (accountingSystem != null)
                {
                    transferBatchDTO.AccountingSystem = accountingSystem.ToDto();
                }
            }

            // TransferBatchHistory must be non-null here. ToData always sets it.
            foreach (var transferBatchHistoryData in batchData.TransferBatchHistory)
            {
                var historyDto = new TransferBatchHistoryDto();
                historyDto.InjectFrom(transferBatchHistoryData);
                // The timestamp is stored as BatchTimeStamp in the data record and as TimeStamp in
                // the DTO, so it is copied by hand.
                historyDto.TimeStamp = transferBatchHistoryData.BatchTimeStamp;
                transferBatchDTO.TransferBatchHistory.Add(historyDto);
            }

            return transferBatchDTO;
        }

        /// <summary>
        /// Fetches a single lookup of type T by matching its Id against the Guid written into the
        /// filter text.
        /// </summary>
        private static T GetLookup<T>(Guid id, ISequoiaEntityLookupService lookupService)
            where T : class, ISequoiaEntity
        {
            return lookupService.GetSingleLookup<T>(String.Format("Id = '{0}'", id));
        }
    }
}
