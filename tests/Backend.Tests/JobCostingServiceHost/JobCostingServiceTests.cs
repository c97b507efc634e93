/*
 * Checks JobCostingService.GetItemsTransferred against a data provider proxied by
 * TransferredItems. For the test's batch, the proxy returns one sale and one actual cost; for any
 * other batch it returns empty lists. It throws on any other method, so the test fails if the
 * service calls anything else. The result should list the sale before the cost, with each item
 * typed as sale or cost and carrying the sale or actual cost id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.PurchaseInvoiceImplementation;
using CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.SalesInvoiceImplementation;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using Xunit;

namespace Backend.Tests.JobCostingServiceHost
{
    public class JobCostingServiceTests
    {
        /// <summary>The job costing data provider, answering only the transferred items of one batch.</summary>
        private sealed class TransferredItems : IInterceptor
        {
            private readonly Guid m_Batch;
            private readonly ISalesItemForTransferData m_Sale;
            private readonly ICostsItemForTransferData m_Cost;

            public TransferredItems(Guid batch, ISalesItemForTransferData sale, ICostsItemForTransferData cost)
            {
                m_Batch = batch;
                m_Sale = sale;
                m_Cost = cost;
            }

            public void Intercept(IInvocation invocation)
            {
                // Both methods answered here take the batch id as their first argument.
                var ofBatch = (Guid)invocation.Arguments[0] == m_Batch;
                switch (invocation.Method.Name)
                {
                    case "GetTransferredSalesByBatchId":
                        // A new list on every call, so nothing the service does to one result
                        // carries into the next.
                        invocation.ReturnValue = ofBatch ? new List<ISalesItemForTransferData> { m_Sale } : new List<ISalesItemForTransferData>();
                        break;
                    case "GetTransferredCostsByBatchId":
                        invocation.ReturnValue = ofBatch ? new List<ICostsItemForTransferData> { m_Cost } : new List<ICostsItemForTransferData>();
                        break;
                    default:
                        // Any other provider call fails the test, naming the method.
                        throw new NotSupportedException(invocation.Method.Name);
                }
            }
        }

        [Fact]
        public void ItemsTransferredInABatchAreItsSalesAndItsActualCosts()
        {
            var batch = Guid.NewGuid();
            // Both items carry the same batch id as the one queried.
            var sale = new SalesItemForTransferData { SaleId = Guid.NewGuid(), TransferBatchId = batch };
            var cost = new CostsItemForTransferData { ActualCostId = Guid.NewGuid(), TransferBatchId = batch };
            var dataProvider = new ProxyGenerator().CreateInterfaceProxyWithoutTarget<IJobCostingDataProvider>(new TransferredItems(batch, sale, cost));
            // Only the data provider is supplied; the other constructor arguments are null.
            var service = new CYRETIX.Sequoia.JobCostingService.JobCostingService(null, dataProvider, null, null, null, null, null, null);

            var items = service.GetItemsTransferred(new GetItemsTransferredRequest { BatchTransferIdentifier = new EntityIdentifierDto { EntityId = batch } })
                               .ItemsForTransfer;

            // The order is part of the expectation: sales first, then costs.
            Assert.Equal(new[] { ItemTransferType.Sale, ItemTransferType.Cost }, items.Select(x => x.ItemTransferType).ToArray());
            Assert.Equal(new[] { sale.SaleId, cost.ActualCostId }, items.Select(x => x.ItemId).ToArray());
            // An unknown batch gets an empty list of items.
            Assert.Empty(service.GetItemsTransferred(new GetItemsTransferredRequest { BatchTransferIdentifier = new EntityIdentifierDto { EntityId = Guid.NewGuid() } })
                                .ItemsForTransfer);
        }
    }
}
