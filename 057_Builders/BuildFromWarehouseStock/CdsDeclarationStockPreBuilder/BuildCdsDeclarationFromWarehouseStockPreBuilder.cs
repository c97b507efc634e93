/*
 * Turns one warehouse stock record into one or more CDS declarations. Removals on the stock are
 * grouped into declaration items, and the groups are split into batches no larger than a
 * configured maximum. Each batch fills one declaration in the caller's response list. The first
 * response's declaration is the template: one replica of it is appended per extra batch before any
 * item is built. Each batch then goes to the removal declaration builder, and the method returns
 * links from each declaration's LRN and item number back to the removal ids behind that item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.DeclarationReplicator;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock.CdsDeclarationStockPreBuilder
{
    using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;

    using Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
    using Sequoia.Common.Domain.Entities.Cds;
    using Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock.StockRemovalGrouping;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

    using Server.Client.CdsDeclarationBuilderService;

    /// <summary>
    /// Pre-builder that sizes the response list to the number of batches and prepares empty items
    /// before delegating the detailed population to the removal declaration builder.
    /// </summary>
    public class BuildCdsDeclarationFromWarehouseStockPreBuilder : IBuildCdsDeclarationFromWarehouseStockPreBuilder
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IRemovalGrouper m_RemovalGrouper;
        private readonly IStockRemovalDeclarationBuilder m_RemovalDeclarationBuilder;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICdsDeclarationReplicator m_CdsDeclarationReplicator;

        public int Priority
        {
            get
            {
                return 1;
            }
        }

        public BuildCdsDeclarationFromWarehouseStockPreBuilder(IRemovalGrouper removalGrouper, IStockRemovalDeclarationBuilder removalDeclarationBuilder, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider, ICdsDeclarationReplicator cdsDeclarationReplicator)
        {
            m_RemovalGrouper = removalGrouper;
            m_RemovalDeclarationBuilder = removalDeclarationBuilder;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CdsDeclarationReplicator = cdsDeclarationReplicator;
        }

        /// <summary>
        /// Mutates both the responses list (it can grow) and the declarations inside it. Batch n
        /// always fills responses[n]. When grouping yields no items there are no batches, nothing
        /// is built and an empty list is returned, though responses must still hold at least one
        /// entry.
        /// </summary>
        public IList<StockRemovalDeclarationItemRelationship> BuildCdsDeclarationFromStock(
            IList<IBuildCdsDeclarationResponse> responses, IBadgeLookup badgeLookup, IStockRecord stockRecord, IAuthorisation warehouseAuthorisation)
        {
            Logger.Debug(x => x.Message("About to invoke removal grouper to group removals associated with stock header: [{0}]", stockRecord.StockNumber));
            IList<IRemovalCdsDeclarationItem> groupedRemovalDeclarationItems = m_RemovalGrouper.GroupRemovals(stockRecord);

            // Read once per call, so every declaration built here shares the same limit.
            var totalAllowedItemsPerCdsDeclarations = GetMaximumNumberOfCdsDeclarationItemsAllowed();

            Logger.Debug(x => x.Message("About to split grouped removal items into chunks of [{0}] for associated with stock header: [{1}]", totalAllowedItemsPerCdsDeclarations, stockRecord.StockNumber));
            // Materialised because the loop below needs Count and indexed access, and the chunker
            // is a lazy iterator.
            var cdsDeclarationItemBatches = ChunkOrganisedRowsForMultipleDeclarations(groupedRemovalDeclarationItems,
                totalAllowedItemsPerCdsDeclarations).ToList();
            

            Logger.Debug(x => x.Message("After grouping and chunking, there will be [{0}] CDS declaration(s) created", cdsDeclarationItemBatches.Count));

            // Must run before the loop: it appends the responses indexed by batchNumber and sets
            // each removal item's CdsDeclarationItem, which the correlation step reads.
            InitialiseCdsDeclarationsAndItemsToPrepareForPopulatingFromStock(responses, cdsDeclarationItemBatches);

            var stockRemovalItemCorrelations = new List<StockRemovalDeclarationItemRelationship>();

            for (int batchNumber = 0; batchNumber < cdsDeclarationItemBatches.Count; batchNumber++)
            {
                Logger.Debug(x => x.Message("Processing declaration #{0}", batchNumber + 1));
                var itemBatch = cdsDeclarationItemBatches[batchNumber];
                var responseDeclarationToPopulate = responses[batchNumber];

                Logger.Debug(x => x.Message("Invoking Removal Declaration Builder to build the declaration"));
                IList<string> buildErrors = m_RemovalDeclarationBuilder.BuildDeclaration(responseDeclarationToPopulate.CdsDeclaration, stockRecord, itemBatch, warehouseAuthorisation, badgeLookup);

                // Errors are recorded per response and do not stop the remaining batches from
                // being built.
                responseDeclarationToPopulate.BuildErrors = buildErrors;

                Logger.Debug(x => x.Message("Removal builder returned [{0}] build errors... {1}", buildErrors.Count, string.Join(", ", buildErrors)));
                Logger.Debug(x => x.Message("Populating pre builder response with CDS declaration item removal correlations for CDS declaration with LRN: [{0}]", responseDeclarationToPopulate.CdsDeclaration.LocalReferenceNumber));
                // One relationship per grouped removal item; e.g. a batch of two items yields
                // entries with item numbers 1 and 2, both carrying this declaration's LRN.
                stockRemovalItemCorrelations.AddRange(itemBatch.Select(removalItem => new StockRemovalDeclarationItemRelationship()
                                                                                                                {
                    LocalReferenceNumber = responseDeclarationToPopulate.CdsDeclaration.LocalReferenceNumber,
                    AssociatedRemovalIds = removalItem.AssociatedRemovals.Select(removal => removal.Id).ToList(),
                    DeclarationItemNumber = removalItem.CdsDeclarationItem.ItemNumber
                }));
            }

            Logger.Debug(x => x.Message("The process of populating CDS declaration from warehouse stock has finished."));

            return stockRemovalItemCorrelations;
        }

        /// <summary>
        /// First appends replicas of the first declaration until there is one per batch. Then, for
        /// each batch, replaces that declaration's items with new items numbered from 1 and links
        /// each removal item to its new declaration item.
        /// </summary>
        private void InitialiseCdsDeclarationsAndItemsToPrepareForPopulatingFromStock(IList<IBuildCdsDeclarationResponse> responses, IList<IList<IRemovalCdsDeclarationItem>> groupedRemovalDeclarationItems)
        {
            ICdsDeclaration initialDeclaration = responses[0].CdsDeclaration;
            Logger.Debug(x => x.Message("Populating response with additional declarations if required."));
            // e.g. 3 batches give 2 replicas, so responses[0..2] line up with batches 0..2.
            int totalCdsDeclarationNeeded = groupedRemovalDeclarationItems.Count - 1; //Subtract 1 because we already have the first one that was given to us in the response.

            for (int i = 0; i < totalCdsDeclarationNeeded; i++)
            {
                IBuildCdsDeclarationResponse newCdsDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<IBuildCdsDeclarationResponse>();
                Logger.Debug(x => x.Message("Cloning initial CDS declaration #{0}", i + 1));
                // Replicas are made before the item reset below, and every declaration's items are
                // rebuilt anyway, so whatever items the template held at this point do not
                // survive.
                newCdsDeclaration.CdsDeclaration = m_CdsDeclarationReplicator.ReplicateDeclaration(initialDeclaration);


                responses.Add(newCdsDeclaration);
            }

            Logger.Debug(x => x.Message("Initialising the required number of items for each declaration"));
            for (int i = 0; i < groupedRemovalDeclarationItems.Count; i++)
            {
                ICdsDeclaration cdsDeclaration = responses[i].CdsDeclaration;
                if (cdsDeclaration.DeclarationItems == null)
                {
                    cdsDeclaration.DeclarationItems = new List<ICdsDeclarationItem>();
                }
                // Discards any existing items so a declaration holds exactly the items of its own
                // batch.
                cdsDeclaration.DeclarationItems.Clear();
                
                IList<IRemovalCdsDeclarationItem> removalItemsForDeclaration = groupedRemovalDeclarationItems[i];
                // Reset per declaration, so the first item of every declaration is number 1 and
                // item numbers are only unique within one LRN.
                int itemNumberCounter = 0;
                foreach (IRemovalCdsDeclarationItem removalItem in removalItemsForDeclaration)
                {
                    ICdsDeclarationItem cdsDeclarationItem = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();
                    cdsDeclarationItem.Parent = cdsDeclaration;
                    cdsDeclarationItem.ItemNumber = ++itemNumberCounter; //item numbers start at 1, like people count
                    Logger.Debug(x => x.Message("Initialising item number [{0}]", cdsDeclarationItem.ItemNumber));
                    // Each item gets its own new party entities rather than sharing instances
                    // across items.
                    cdsDeclarationItem.Exporter = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
                    cdsDeclarationItem.Buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
                    cdsDeclarationItem.Seller = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
                    // The back-link lets the declaration builder and the correlation step reach
                    // the declaration item made for this removal group.
                    removalItem.CdsDeclarationItem = cdsDeclarationItem;
                    cdsDeclaration.DeclarationItems.Add(cdsDeclarationItem);
                }
            }
        }

        /// <summary>
        /// Splits source into consecutive lists of at most chunksize, keeping order; e.g. 250 items
        /// with chunksize 99 gives 99, 99 and 52. An empty source yields no chunks. Being an
        /// iterator, it copies the source into a list only when enumeration starts, and it yields a
        /// new list per chunk.
        /// </summary>
        internal static IEnumerable<IList<T>> ChunkOrganisedRowsForMultipleDeclarations<T>(IEnumerable<T> source, int chunksize)
        {
            var list = source.ToList();
            // Skip(i).Any() ends the loop once the offset passes the last element, so no empty
            // trailing chunk is produced.
            for (var i = 0; list.Skip(i).Any(); i += chunksize)
            {
                yield return list.Skip(i).Take(chunksize).ToList();
            }
        }

        /// <summary>
        /// Looks up the MaxCdsDeclarationItems distributed client setting and returns its integer
        /// value, or 99 when the setting is missing or not an integer; e.g. "120" gives 120 and
        /// "abc" gives 99.
        /// </summary>
        private int GetMaximumNumberOfCdsDeclarationItemsAllowed()
        {
            Logger.Debug(x => x.Message("About to get MaxCdsDeclarationItems setting value"));
            var maxNumberOfItemsSetting = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>(
                "Key = 'MaxCdsDeclarationItems'");

            if (maxNumberOfItemsSetting == null)
            {
                Logger.Warn(x => x.Message("Distributed client setting with key MaxCdsDeclarationItems could not be obtained. The maximum number of CDS Declaration items will be set to 99 as the value from distributed client settings could not be retrieved. This should be investigated."));
                return 99; //IF I could not get the setting for some reason we will start with the traditional defautl value of 99.
            }

            //Pre check: we cannot assume that Value is an Integar, so check before conversion:
            int maxNumberOfItems;
            // Any value int.TryParse accepts is returned unchanged, with no range applied here.
            if (int.TryParse(maxNumberOfItemsSetting.Value, out maxNumberOfItems))
            {
                Logger.Debug(x => x.Message("Determined that the max number of CDS Declaration Items is: [{0}]", maxNumberOfItems));
                return maxNumberOfItems;
            }
            Logger.Warn(x => x.Message("Unable to parse {0} to an Integar to determine max number of CDS Declaration items. The maximum number of CDS Declaration items will be set to 99 as the value from distributed client settings could not be retrieved. This should be investigated.", maxNumberOfItemsSetting.Value));
            // Same fallback as a missing setting, so callers cannot tell the two cases apart.
            return 99;
        }
    }
}
