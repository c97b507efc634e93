/*
 * Converts a job costing batch transfer record from the data provider into the domain batch
 * transfer model. ValueInjecter's InjectFrom first copies the properties whose names and types
 * match. The charge code, sales data and actual cost are then set separately. The charge code is
 * fetched from the lookup service by id. Sales data and actual cost are each turned into a DTO and
 * mapped back to a domain entity.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobCostingService.BatchTransfer
{
    internal static class BatchDataExtensions
    {
        internal static IBatchTransferData ToBatchTransferData(this IJobCostingBatchTransferData batchData, ISequoiaEntityLookupService lookupService,
                                                              IDomainEntitiesProvider domainEntitiesProvider, IDictionary<Type, Dictionary<Guid, ISequoiaEntity>> lookupCaches)
        {
            IBatchTransferData batchTransferData = new BatchTransferData();

            batchTransferData.InjectFrom(batchData);

            // An empty id skips the lookup, so ChargeCode keeps whatever value the injection gave
            // it.
            if (batchData.ChargeCodeId != Guid.Empty)
            {
                batchTransferData.ChargeCode = GetLookup<IJobCostingChargeCodeLookup>(batchData.ChargeCodeId, lookupService);
            }

            // A sale whose GBP value is exactly zero is not mapped, so it is treated the same as
            // having no sales data.
            if (batchData.SalesData != null && batchData.SalesData.SaleInGbp != decimal.Zero)
            {
                // The DTO step needs the lookup service to resolve references, and the mapper
                // needs the entities provider to build the domain sale.
                batchTransferData.SalesData = SaleDtoMapper.ToDomain(batchData.SalesData.ToDto(lookupService, domainEntitiesProvider), domainEntitiesProvider);
            }
            if (batchData.ActualCost != null)
            {
                batchTransferData.ActualCost = ActualCostDtoMapper.ToDomain(batchData.ActualCost.ToDto(lookupService), domainEntitiesProvider);
            }

            return batchTransferData;
        }

        private static T GetLookup<T>(Guid id, ISequoiaEntityLookupService lookupService) where T : class, ISequoiaEntity
        {
            // Builds a filter string in the GUID's default format, for example Id =
            // '1b4e28ba-2fa1-11d2-883f-0016d3cca427', and returns the single matching lookup
            // entity.
            return lookupService.GetSingleLookup<T>(string.Format("Id = '{0}'", id));
        }
    }
}
