/*
 * Builds the list of items in a transfer batch by reading its transferred sales and costs by the
 * batch's EntityId. Each item is mapped to a DTO, tagged with ItemTransferType Sale or Cost, and
 * appended to ItemsForTransfer on a new response. All sales come before all costs in the result.
 */
using System.Linq;

using PostSharp.Extensibility;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;

namespace CYRETIX.Sequoia.JobCostingService
{
    // ReSharper disable RedundantBaseQualifier

    // ReSharper disable once CheckNamespace
    public partial class JobCostingService : IJobCostingService
    {
        #region private methods

        /// <summary>
        /// AttributeExclude removes this method from the Log aspect.
        /// </summary>
        [Log(AttributeExclude = true)]
        private GetItemsTransferredResponse LoadItems(GetItemsTransferredRequest request)
        {
            var dto = new GetItemsTransferredResponse();
            var transferredSales = m_JobCostingDataProvider.GetTransferredSalesByBatchId(request.BatchTransferIdentifier.EntityId);
            if (transferredSales.Any())
                foreach (var item in transferredSales)
                {
                    var dtoItem = item.ToDto();
                    // The tag is the only thing telling a sale apart from a cost in the combined
                    // list, since both kinds are mapped through ToDto.
                    dtoItem.ItemTransferType = ItemTransferType.Sale;
                    dto.ItemsForTransfer.Add(dtoItem);
                }

            // Costs are read and appended only after every sale, which fixes the order of
            // ItemsForTransfer.
            var transferredCosts = m_JobCostingDataProvider.GetTransferredCostsByBatchId(request.BatchTransferIdentifier.EntityId);
            if (transferredCosts.Any())
                foreach (var item in transferredCosts)
                {
                    var dtoItem = item.ToDto();
                    dtoItem.ItemTransferType = ItemTransferType.Cost;
                    dto.ItemsForTransfer.Add(dtoItem);
                }

            return dto;
        }
        #endregion
    }
    // ReSharper restore RedundantBaseQualifier
}
