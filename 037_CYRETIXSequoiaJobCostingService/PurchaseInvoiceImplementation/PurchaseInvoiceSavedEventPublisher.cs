/*
 * Builds a list of accrual and actual-cost ID pairs from a saved purchase invoice plus extra
 * accrual IDs. It splits that list into batches of at most 250 and sends one serialized
 * PurchaseInvoiceSavedEvent per batch through the publisher client to the job costing endpoint.
 * Every batch carries the same invoice ID. The caller supplies the serializer, while the instance
 * creates one publisher client and reuses it for all batches.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.PublicationService;

namespace CYRETIX.Sequoia.JobCostingService.PurchaseInvoiceImplementation
{
    internal class PurchaseInvoiceSavedEventPublisher
    {
        /// <summary>
        /// Upper bound on PurchaseInvoiceCost entries per published event, used as both the step
        /// and the maximum range length in the chunking loop.
        /// </summary>
        private const int MaxAccrualIdRequests = 250;

        private readonly IXmlSerialization m_XmlSerialization;
        private readonly PublisherServiceClient m_PublisherServiceClient;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        internal PurchaseInvoiceSavedEventPublisher(IXmlSerialization xmlSerialization)
        {
            m_XmlSerialization = xmlSerialization;

            m_PublisherServiceClient = new PublisherServiceClient();
        }

        internal void PublishPurchaseInvoiceSavedEvent(IPurchaseInvoiceData savedPurchaseInvoice, IList<System.Guid> affectedAccrualIds)
        {
            // Only accruals that already have an actual cost ID are included, each paired with
            // that cost ID.
            var purchaseInvoiceCostList = savedPurchaseInvoice.PurchaseInvoiceAccruals.Where(accrualData => accrualData.ActualCostId.HasValue).
                                                                                       Select(accrualData => new PurchaseInvoiceCost { ActualCostId = accrualData.ActualCostId.Value, AccrualId = accrualData.AccrualId }).ToList();

            // Extra accrual IDs are appended after the invoice's own accruals with an empty actual
            // cost ID; duplicates are not removed.
            purchaseInvoiceCostList.AddRange(affectedAccrualIds.Select((accruralId) => new PurchaseInvoiceCost { AccrualId = accruralId, ActualCostId = System.Guid.Empty }));

            foreach (List<PurchaseInvoiceCost> purchaseInvoiceCostSubList in GroupAccrualDataIntoChunksOf250(purchaseInvoiceCostList))
            {
                var purchaseInvoiceSavedEvent = new PurchaseInvoiceSavedEvent
                    {
                        PurchaseInvoiceId = savedPurchaseInvoice.PurchaseInvoiceId,
                        AssociatedActualCosts = purchaseInvoiceCostSubList
                    };

                var serialisedEvent = m_XmlSerialization.SerializeObjectToXml(purchaseInvoiceSavedEvent);

                Logger.Debug(x => x.Message("About to publish purchaseInvoiceSaved event via PubSub with [{0}] Accrual and ActualCost IDs", purchaseInvoiceCostSubList.Count));

                // Called once per batch, in batch order; if both sources are empty the loop never
                // runs and nothing is published.
                m_PublisherServiceClient.PublishMessageSync(EndpointNames.JobCosting, BroadcastTopic.Multicast, serialisedEvent, MessageContracts.PurchaseInvoiceSaved);
            }
        }

        private IEnumerable<List<PurchaseInvoiceCost>> GroupAccrualDataIntoChunksOf250(List<PurchaseInvoiceCost> itemsToSplit)
        {
            IList<List<PurchaseInvoiceCost>> splitList = new List<List<PurchaseInvoiceCost>>();

            // Steps through the list 250 at a time, and the last range takes whatever remains, so
            // 600 items give batches of 250, 250 and 100.
            for (var i = 0; i < itemsToSplit.Count; i += MaxAccrualIdRequests)
            {
                splitList.Add(itemsToSplit.GetRange(i, System.Math.Min(MaxAccrualIdRequests, itemsToSplit.Count - i)).ToList());
            }

            return splitList;
        }
    }
}
