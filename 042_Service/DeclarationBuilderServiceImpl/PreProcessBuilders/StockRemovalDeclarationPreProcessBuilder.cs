/*
 * Turns stock removal data into one or more import declarations. It first standardises stock item
 * currencies, then groups removals into declaration items and splits those items into batches of
 * at most 99. The first batch fills the first incoming response, and each later batch gets a new
 * response holding a cloned declaration. For each batch, the declaration items are created and
 * attached before the stock removal builder fills them. The context's item-to-removal associations
 * for that declaration are then stored as JSON metadata.
 */
using CYRETIX.Common;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.ExtensionMethods;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Declaration;
using CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.Practices.Unity;
using CYRETIX.Common.ServiceStack;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.PreProcessBuilders
{
    public class StockRemovalDeclarationPreProcessBuilder : IPreProcessDeclarationBuilder, IDeclarationBuildup
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IRemovalGrouper m_RemovalGrouper;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IStockItemCurrencyConverter m_StockItemCurrencyConverter;
        private readonly IJsonSerializer m_JsonSerializer;

        public int Priority { get { return 150; } }

        public StockRemovalDeclarationPreProcessBuilder(IRemovalGrouper removalGrouper, IDomainEntitiesProvider domainEntitiesProvider, IUnityContainer unityContainer, IStockItemCurrencyConverter stockItemCurrencyConverter, IJsonSerializer jsonSerializer)
        {
            m_RemovalGrouper = removalGrouper;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;
            m_StockItemCurrencyConverter = stockItemCurrencyConverter;
            m_JsonSerializer = jsonSerializer;
        }

        /// <summary>
        /// Needs at least one incoming response, because First() and index 0 are read whenever
        /// removal data is present.
        /// </summary>
        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails, IDeclarationBuilderInformation builderInformation, IDictionary<string, object> context)
        {
            // With no removal data, the same incoming list instance is returned untouched.
            if (builderInformation.StockRemovalData == null)
            {
                Logger.Debug("No Stock removal data found, this builder will do nothing.");
                return declarationDetails;
            }

            Logger.Debug("Checking for (and updating stock item records) if currencies for stock items need to be standardised to GBP.");
            // If the currency check returns false, the build stops here and the incoming list
            // comes back with no removals grouped or built.
            if (m_StockItemCurrencyConverter.CheckAndConvertBasedOnExchangeRate(builderInformation, declarationDetails.First()) == false) { return declarationDetails; }

            // Group the similar removals (e.g. removals for the same item and tariff code) into common declaration items
            Logger.Debug("Grouping removal data into removal items");
            var groups = m_RemovalGrouper.GroupRemovals(builderInformation);
            Logger.Debug(x => x.Message("Grouped removal items into {0} declaration items...", groups.Count));

            var builder = GetStockRemovalDeclarationBuilder();

            var declarations = new List<IBuildDeclarationResponse>();

            // Group items into declarations, not exceeding 99 items per declaration
            Logger.Debug("Grouping declaration items into batches of 99 or less");
            // For example, 250 grouped items give batches of 99, 99 and 52, which become three
            // declarations.
            var batches = groups.Batch(99);
            Logger.Debug(x => x.Message("Grouped declaration items into {0} declaration(s)...", batches.Count));

            for (int batchNumber = 0; batchNumber < batches.Count; batchNumber++)
            {
                Logger.Debug(x => x.Message("Processing declaration #{0}", batchNumber + 1));
                var batch = batches[batchNumber];
                // Batch 0 reuses the caller's first response, so its declaration receives the
                // first batch. Later batches start from a clone of that declaration rather than
                // sharing it.
                var declarationResponse = batchNumber == 0 ? declarationDetails[0] : MakeNewDeclarationResponse(declarationDetails[0]);
                // This must run before BuildDeclaration so that every link in the batch already
                // has its DeclarationItem created and attached to this declaration.
                SetupDeclarationResponse(declarationResponse, batch);

                Logger.Debug("Building declaration from associated removals.");
                // Builder errors are collected on the response instead of stopping the loop, so
                // the remaining batches are still built.
                foreach(var error in builder.BuildDeclaration(declarationResponse.Declaration, batch, context)) { declarationResponse.BuildErrors.Add(error); }
                Logger.Debug("Built declaration from associated removals.");

                // Runs once per batch, so each declaration gets metadata for its own UCR and part
                // number.
                PopulateStockItemRelationshipWithStockRemovalsAsMetaData(declarationResponse, context);
                declarations.Add(declarationResponse);
            }

            Logger.Debug("Finished building declarations...");
            // Only the responses built here are returned, so any incoming responses after the
            // first are not carried forward.
            return declarations;
        }

        /// <summary>
        /// Skips when there is no declaration or no stored associations. Otherwise it serialises
        /// the associations and stores them under a key built from the UCR and part; for example,
        /// UCR "ABC" with part "1" gives "DeclarationItemStockRemovalAssociation_ABC_1".
        /// </summary>
        private void PopulateStockItemRelationshipWithStockRemovalsAsMetaData(IBuildDeclarationResponse declarationResponse, IDictionary<string, object> context)
        {
            if(declarationResponse.Declaration == null) { return; }

            var declarationUcr = declarationResponse.Declaration.DeclarationUcr;
            var declarationUcrPart = declarationResponse.Declaration.DeclarationUcrPartNumber;
            var itemRemovalAssociations = context.GetItemRemovalAssociations(declarationUcr, declarationUcrPart);
            if(itemRemovalAssociations == null) { return; }

            var jsonData = m_JsonSerializer.JsonSerialize(itemRemovalAssociations);

            var key = string.Format("DeclarationItemStockRemovalAssociation_{0}_{1}", declarationUcr, declarationUcrPart);

            if(declarationResponse.MetaData == null) { declarationResponse.MetaData = new Dictionary<string, string>(); }
            // Dictionary.Add throws if the metadata already contains the same key, which happens
            // when an entry for this UCR and part is already present.
            declarationResponse.MetaData.Add(key, jsonData);
        }

        /// <summary>
        /// Each group gets a new item with a comb GUID. Because the same item object is held by
        /// both the removal link and the declaration, whatever the builder writes through the link
        /// shows up on the declaration.
        /// </summary>
        private void SetupDeclarationResponse(IBuildDeclarationResponse declarationResponse, List<IRemovalDeclarationItem> declarationItemRemovalLinks)
        {
            // Create an associated declaration item for each grouping so they can be merged with the existing items in the build up as needed
            foreach (var itemRemoval in declarationItemRemovalLinks)
            {
                // The item is created fresh here and replaces any DeclarationItem the link already
                // held.
                itemRemoval.DeclarationItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationItem>();
                itemRemoval.DeclarationItem.Id = GuidComb.NewComb();
                declarationResponse.Declaration.Items.Add(itemRemoval.DeclarationItem);
                // Sets the back-reference so that the item points at the declaration that holds it
                // in Items.
                itemRemoval.DeclarationItem.Parent = declarationResponse.Declaration;
            }

            AddRemovalIdentifiersToResponse(declarationItemRemovalLinks, declarationResponse);
        }

        /// <summary>
        /// Flattens the removals of every group in the batch and records each one's entity
        /// identifier as an entity associated with this response.
        /// </summary>
        private void AddRemovalIdentifiersToResponse(List<IRemovalDeclarationItem> batch, IBuildDeclarationResponse declarationResponse)
        {
            foreach (var stockRemovalIdentifier in batch.SelectMany(x => x.AssociatedRemovals).Select(x => m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(x)).ToList())
            {
                declarationResponse.AssociatedEntities.Add(stockRemovalIdentifier);
            }
        }

        /// <summary>
        /// Resolves the named builder from the container, once per BuildUpDeclaration call. Unity
        /// throws if nothing is registered under that name.
        /// </summary>
        private IStockRemovalDeclarationBuilder GetStockRemovalDeclarationBuilder()
        {
            return m_UnityContainer.Resolve<IStockRemovalDeclarationBuilder>("builder://importDeclaration//stockRemoval");
        }

        /// <summary>
        /// Only Declaration is set on the new response. BuildErrors and AssociatedEntities are used
        /// later on it, so they depend on how the entity provider initialises them.
        /// </summary>
        private IBuildDeclarationResponse MakeNewDeclarationResponse(IBuildDeclarationResponse declarationDetail)
        {
            var response = m_DomainEntitiesProvider.CreateSequoiaEntity<IBuildDeclarationResponse>();
            var newDeclaration = declarationDetail.Declaration.CloneDeclaration(m_DomainEntitiesProvider, false);
            response.Declaration = newDeclaration;
            
            return response;
        }
    }
}
