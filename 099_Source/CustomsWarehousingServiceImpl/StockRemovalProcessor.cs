/*
 * Turns stock removals in the NotProcessed state into out-of-warehouse declarations, one stock
 * header at a time. At construction it loads all such removals, groups them by stock header and
 * feeds one AddToQueueRequest per header into a notifiable queue; later requests arrive through
 * AddToQueue. A locked handler drains that queue. For each request it picks the out-of-warehouse
 * badge, asks the grouper for declaration builder data, hands that data to the declaration builder
 * and publishes a grouping notification. Failures are written back to the request's removals as an
 * error state. A stockRemovalUpdated event is published for each removal id of every request that
 * gets past the badge check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.CustomsWarehousingService;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.CustomsWarehousingService.ImplementationAspects;
using CYRETIX.Sequoia.CustomsWarehousingService.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    public class StockRemovalProcessor : IStockRemovalProcessor
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICustomsWarehousingDataProvider m_CustomsWarehousingDataProvider;
        private readonly IPublisherServiceClient m_PublisherServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_EntityLookupService;
        private readonly ITransactionFactory m_TransactionFactory;
        private readonly IStockHeaderGrouper m_StockHeaderGrouper;
        private readonly IRemovalGroupToDeclaration m_RemovalGroupToDeclaration;
        /// <summary>
        /// Pending requests; its Enqueued event drives AddToQueueRequestHandler, the only place
        /// where requests are taken out.
        /// </summary>
        private readonly NotifiableQueue<AddToQueueRequest> m_AddToQueueRequests;
        /// <summary>
        /// Serializes AddToQueueRequestHandler so that only one thread at a time drains the queue
        /// and processes requests.
        /// </summary>
        private readonly object m_HandlerLock = new object();

        public StockRemovalProcessor(ITransactionFactory transactionFactory,
            IStockHeaderGrouper stockHeaderGrouper,
            IRemovalGroupToDeclaration removalGroupToDeclaration,
            ICustomsWarehousingDataProvider customsWarehousingDataProvider,
            IQueueFactory queueFactory,
            IPublisherServiceClient publisherServiceClient,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService entityLookupService)
        {
            m_CustomsWarehousingDataProvider = customsWarehousingDataProvider;
            m_PublisherServiceClient = publisherServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EntityLookupService = entityLookupService;
            m_TransactionFactory = transactionFactory;
            m_StockHeaderGrouper = stockHeaderGrouper;
            m_RemovalGroupToDeclaration = removalGroupToDeclaration;
            // The queue is created and the handler subscribed before EnqueueStockRemovals runs, so
            // the startup enqueues raise Enqueued with the handler already attached; the fields
            // the handler needs are set above for the same reason.
            m_AddToQueueRequests = queueFactory.CreateNotifiableQueue<AddToQueueRequest>();
            m_AddToQueueRequests.Enqueued += AddToQueueRequestHandler;
            EnqueueStockRemovals();
        }

        /// <summary>
        /// Entry point for callers and for the startup scan; the request carries one stock header
        /// id and the ids of its removals, and the enqueue is passed through
        /// ActionExtensionMethods.BeginManagedInvoke.
        /// </summary>
        public void AddToQueue(AddToQueueRequest request)
        {
            Logger.DebugFormat("Received request to enqueue stock removals for stock header id {0}", request.StockHeaderId);
            ActionExtensionMethods.BeginManagedInvoke(x => m_AddToQueueRequests.Enqueue(x), request);
        }

        private void EnqueueStockRemovals()
        {
            // ToList makes the query run once, since the list is read again for Any, Count and the
            // grouping.
            var stockRemovals = m_CustomsWarehousingDataProvider.GetAllRemovalsInState(StockRemovalState.NotProcessed).ToList();

            if (!stockRemovals.Any()) { return; }

            Logger.DebugFormat("Found {0} stock removals in db to enqueue ", stockRemovals.Count());

            // One request per stock header: removals R1 and R2 on header A and R3 on header B give
            // two requests, A with [R1, R2] and B with [R3].
            foreach (var stockRemovalGroup in stockRemovals.Select(x => x).GroupBy(d => d.StockHeaderId))
            {

                var dequeueStockHeaderId = stockRemovalGroup.Key;
                var dequeueStockRemovalIds = stockRemovalGroup.Select(x => x.StockRemovalId).ToList();
                var addToQueueRequest = new AddToQueueRequest
                {
                    StockHeaderId = dequeueStockHeaderId,
                    StockRemovalIdList = dequeueStockRemovalIds.ToList()
                };
                Logger.DebugFormat("About to enqueue stock removals for stock header id {0}", addToQueueRequest.StockHeaderId);
                AddToQueue(addToQueueRequest);
            }
        }

        /// <summary>
        /// Runs when the queue raises Enqueued. The handler detaches itself while draining, so
        /// requests enqueued meanwhile do not start a second drain through the event; the while
        /// loop picks them up by Count instead.
        /// </summary>
        private void AddToQueueRequestHandler(object sender, EventArgs e)
        {
            lock (m_HandlerLock)
            {
            Logger.Debug(x => x.Message("Unsubscribing from Enqueued event on AddToQueueRequest queue"));
            m_AddToQueueRequests.Enqueued -= AddToQueueRequestHandler;
            // An exception from ProcessRequest is logged and ends the loop; requests still queued
            // stay there and are handled by the Count check after resubscribing.
            try
            {
                while (m_AddToQueueRequests.Count > 0)
                {
                    var request = m_AddToQueueRequests.Dequeue();
                    Logger.Debug(x => x.Message("Dequeued request from AddToQueueRequest queue with StockHeaderId: [{0}]", request.StockHeaderId));
                    ProcessRequest(request);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An Unhandled Exception Occured").Exception(ex));
            }
            finally
            {
                // Resubscribing in finally keeps the handler attached after an exception; without
                // it, later enqueues would reach no handler.
                Logger.Debug(x => x.Message("Resubscribing To Enqueued event on AddToQueueRequest queue"));
                m_AddToQueueRequests.Enqueued += AddToQueueRequestHandler;
            }
            // Requests enqueued after the loop saw Count at zero but before resubscribing reached
            // no handler, so a nonzero Count starts another drain by calling the handler again
            // under the same lock, which the same thread can re-enter.
            if (m_AddToQueueRequests.Count > 0) { AddToQueueRequestHandler(sender, e); }
            }
        }

        /// <summary>
        /// Handles one request: chooses a badge, groups and declares the removals, notifies, then
        /// publishes an update for each removal; errors are not rethrown but become a state on the
        /// request's removals.
        /// </summary>
        private void ProcessRequest(AddToQueueRequest request)
        {
            Logger.Debug(x => x.Message("Fetching default out of warehouse badge"));

            Logger.Debug(x => x.Message("Invoking EntityLookupService GetSingleLookup<IMessagingBadgeLookup> for internal key [NonInventoryLinkedDeclarations]"));
            var messagingBadgeLookup = m_EntityLookupService.GetSingleLookup<IMessagingBadgeLookup>("InternalKey = '{0}'", 
                new object[] { "NonInventoryLinkedDeclarations" });

            // If the out of warehouse badge is not set in the system config table fallback to default record.
            var outOfWarehouseBadgeId = messagingBadgeLookup == null || 
                messagingBadgeLookup.Id == Guid.Empty ?
                m_CustomsWarehousingDataProvider.GetDefaultOutOfWarehouseBadge()?.BadgeId :
                messagingBadgeLookup.Id;

            // Without a badge every removal of the request is marked ConfigurationError, and the
            // early return skips grouping and also PublishStockRemovalUpdates.
            if (!outOfWarehouseBadgeId.HasValue)
            {
                Logger.Error(x => x.Message("No default out of warehouse badge has been set."));
                UpdateAssociatedRemovalsState(request, StockRemovalState.ConfigurationError,
                    new List<string> { "Default Badge for OutOfWarehouse Declarations not set" });
                return;

            }

            try
            {
                Logger.Debug(x => x.Message("Invoking StockHeaderGrouper with StockerHeaderID: [{0}]", request.StockHeaderId));
                // DeclareRemovals gets the grouper's data with the chosen badge id, and the
                // notification starts only if both calls return without throwing.
                var stockRemovalDeclarationBuilderData = m_StockHeaderGrouper.GroupRemovals(request);

                Logger.Debug(x => x.Message("Invoking RemovalGroupToDeclaration"));
                m_RemovalGroupToDeclaration.DeclareRemovals(stockRemovalDeclarationBuilderData, outOfWarehouseBadgeId.Value);

                NotifyGroupingAsync(stockRemovalDeclarationBuilderData);
            }
            catch (StockRemovalGroupingException ex)
            {
                // The grouping exception is caught ahead of the general one so it gets its own
                // GroupingError state and message; any other exception from grouping, declaring or
                // starting the notification gives DeclarationBuildError.
                Logger.Error(x => x.Message("A StockRemovalGroupingException occurred.").Exception(ex));
                UpdateAssociatedRemovalsState(request, StockRemovalState.GroupingError, new List<string> { Resources.StockRemovalProcessorStockRemovalGroupingErrorMessage });
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occured whilst trying to process AddToQueueRequest for StockHeaderID [{0}]", request.StockHeaderId).Exception(ex));
                UpdateAssociatedRemovalsState(request, StockRemovalState.DeclarationBuildError,
                    new List<string> { "See error log for further details" });
            }

            // Reached after success and after either caught error, so listeners hear of every
            // removal in the request whatever its new state.
            PublishStockRemovalUpdates(request.StockRemovalIdList);
        }

        /// <summary>
        /// Sends one synchronous multicast message per removal id, carrying the removal's entity
        /// identifier in binary serialized form; an empty list publishes nothing.
        /// </summary>
        private void PublishStockRemovalUpdates(IEnumerable<Guid> stockRemovalIds)
        {
            const string stockRemovalUpdatedEvent = "stockRemovalUpdated";
            foreach (var stockRemovalId in stockRemovalIds)
            {
                var entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRemoval>(stockRemovalId));
                Logger.Debug(x => x.Message("Publishing 'stockRemovalUpdated' event for StockRemoval ID [{0}]", entityIdentifier.Id));

                m_PublisherServiceClient.PublishMessageSync(new PublicationMessage
                {
                    Recepient = "multicast",
                    EventOperation = stockRemovalUpdatedEvent,
                    Sender = "CustomsWarehousingService",
                    Sent = DateTime.Now,
                    Content = Utilities.BinarySerializeObject(entityIdentifier)
                });
            }
        }

        /// <summary>
        /// The empty check is needed because GetGroupingNotificationEvent reads the first group.
        /// Building and publishing the XML event are passed to BeginManagedInvoke with the builder
        /// data as its argument.
        /// </summary>
        private void NotifyGroupingAsync(IList<IStockRemovalDeclarationBuilderData> stockRemovalDeclarationBuilderData)
        {
            if (!stockRemovalDeclarationBuilderData.Any()) { return; }

            ActionExtensionMethods.BeginManagedInvoke(builderData =>
            {
                Logger.Debug("Getting grouping notification event data...");
                var groupingEvent = GetGroupingNotificationEvent(builderData);

                Logger.Debug("Publishing grouping notification event data...");
                m_PublisherServiceClient.PublishMessageSync(new PublicationMessage
                {
                    Content = Utilities.SerializeObjectToXml(groupingEvent),
                    EventOperation = "StockRemovalGrouping",
                    Recepient = "multicast",
                    Sender = "CustomsWarehousingService",
                    Sent = DateTime.Now
                });
                Logger.Debug("Published grouping notification event data...");
            }, stockRemovalDeclarationBuilderData);
        }

        /// <summary>
        /// Builds one event for the whole request, with the stock number of the first group's
        /// header as Reference and one group entry per builder data item.
        /// </summary>
        private StockRemovalGroupingEvent GetGroupingNotificationEvent(IList<IStockRemovalDeclarationBuilderData> stockRemovalDeclarationBuilderData)
        {
            var groupingEvent = new StockRemovalGroupingEvent();
            var firstGroup = stockRemovalDeclarationBuilderData.First();
            var stockHeader = firstGroup.StockHeader;
            groupingEvent.Reference = stockHeader.StockNumber;

            foreach (var group in stockRemovalDeclarationBuilderData)
            {
                var groupEvent = new StockRemovalGroupingGroup();
                groupingEvent.Groups.Add(groupEvent);
                // filter out so we only get item lines with removals
                var groupsWithRemovals = group.StockHeader.StockItems.Where(x => x.StockRemovals.Any());
                foreach (var item in groupsWithRemovals)
                {
                    // Owner and RemovalDate are overwritten per item and per removal, so each
                    // group keeps the owner of its last item with removals and the date of its
                    // last removal.
                    groupEvent.Owner = item.Owner.ShortCode;
                    foreach (var sr in item.StockRemovals)
                    {
                        // Date of removal
                        groupEvent.RemovalDate = sr.DateOfRemoval;
                        var groupRemoval = new StockRemovalGroupingRemoval();
                        groupEvent.Removals.Add(groupRemoval);
                        // The item number is padded to eight digits after an L: item 42 gives
                        // L00000042.
                        groupRemoval.ItemReference = string.Format("L{0}", item.ItemNumber.ToString("00000000"));
                        groupRemoval.Reference = sr.StockRemovalReference;
                    }
                }
            }
            return groupingEvent;
        }

        /// <summary>
        /// Writes the given state and messages to every removal id of the request in one provider
        /// call.
        /// </summary>
        [UpdateRemovalErrorStateToDatabase]
        private void UpdateAssociatedRemovalsState(AddToQueueRequest request, StockRemovalState state,
            IList<string> errorList)
        {
            m_CustomsWarehousingDataProvider.SetRemovalState(request.StockRemovalIdList, state, errorList);
        }
    }
}
