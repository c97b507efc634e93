/*
 * Assembles CDS declaration responses by passing a shared list through ordered chains of builders
 * supplied by the injected factories. Each public entry point runs a pre-processing chain and then
 * a main chain. Both chains share one cache dictionary within a call. The warehouse-stock entry
 * point also runs stock pre-builders between the two chains and collects the stock-removal
 * relationships they return. Builder order within each chain comes from sorting by Priority, and
 * each builder receives the list returned by the one before it; failures are logged and rethrown
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock.CdsDeclarationStockPreBuilder;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.DeclarationProvider
{
    public class CdsDeclarationProvider : ICdsDeclarationProvider
    {
        /// <summary>
        /// Created once for the type; the declaring type is read by reflection so the logger is
        /// tagged with this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The three factories are stored as given and supply a new builder sequence each time a
        /// chain runs; the constructor does not check them for null.
        /// </summary>
        private readonly IPreProcessCdsDeclarationBuilderFactory m_PreProcessDeclarationBuilderFactory;
        private readonly ICdsDeclarationBuilderFactory m_CdsDeclarationBuilderFactory;
        private readonly IBuildCdsDeclarationFromWarehouseStockPreBuilderFactory m_BuildCdsDeclarationFromWarehouseStockPreBuilderFactory;

        public CdsDeclarationProvider(
            IPreProcessCdsDeclarationBuilderFactory preProcessDeclarationBuilderFactory,
            ICdsDeclarationBuilderFactory cdsDeclarationBuilderFactory,
            IBuildCdsDeclarationFromWarehouseStockPreBuilderFactory buildCdsDeclarationFromWarehouseStockPreBuilderFactory)
        {
            m_PreProcessDeclarationBuilderFactory = preProcessDeclarationBuilderFactory;
            m_CdsDeclarationBuilderFactory = cdsDeclarationBuilderFactory;
            m_BuildCdsDeclarationFromWarehouseStockPreBuilderFactory = buildCdsDeclarationFromWarehouseStockPreBuilderFactory;
        }

        /// <summary>
        /// Get's a collection of <see cref="IBuildCdsDeclarationResponse"/>
        /// </summary>
        /// <param name="relatedIdentifiers"> list of related identifiers</param>
        /// <param name="cdsInternalDeclarationTypeLookup">CdsInternalDeclarationTypeLookup</param>
        /// <returns>CDS Declaration Response</returns>
        public IList<IBuildCdsDeclarationResponse> BuildNewCdsDeclaration(IList<IEntityIdentifier> relatedIdentifiers, ICdsInternalDeclarationTypeLookup cdsInternalDeclarationTypeLookup)
        {
            try
            {
                // Created per call so cached values do not carry over between requests; the same
                // instance goes to both chains, so pre-processing builders can leave values for
                // the main builders.
                IDictionary<string, object> cache = new Dictionary<string, object>();

                IList<IBuildCdsDeclarationResponse> declarationData = new List<IBuildCdsDeclarationResponse>();

                Logger.Info("Pre-building declaration(s)");
                // The pre-processing chain starts from the empty list, and its result becomes the
                // input to the main chain, so this call must come first.
                declarationData = Build(declarationData, relatedIdentifiers, cdsInternalDeclarationTypeLookup, cache, () => GetPreProcessingBuilders());

                Logger.Info("Building declaration(s)");
                declarationData = Build(declarationData, relatedIdentifiers, cdsInternalDeclarationTypeLookup, cache, () => GetBuilders());
                Logger.Info("CDS Declaration build-up completed");

                return declarationData;
            }
            catch (Exception ex)
            {
                // throw; rethrows the original exception with its stack trace intact after
                // logging, so callers still see the failure.
                Logger.Error(x => x.Message("An unexpected error occured when building a CDS declaraion").Exception(ex));
                throw;
            }
        }

        public IBuildCdsDeclarationFromWarehouseStockResponse BuildNewCdsDeclarationsFromWarehouseStock(IBadgeLookup badgeLookup,
                                                                                                        ICdsInternalDeclarationTypeLookup cdsInternalDeclarationTypeLookup,
                                                                                                        IStockRecord stockRecord,
                                                                                                        IAuthorisation authorisation)
        {
            try
            {
                IDictionary<string, object> cache = new Dictionary<string, object>();

                IList<IBuildCdsDeclarationResponse> declarationData = new List<IBuildCdsDeclarationResponse>();

                Logger.Info("Pre-building declaration(s)");
                // This path has no related identifiers, so each chain gets a new empty identifier
                // list and the declarations must come from the stock record instead.
                declarationData = Build(declarationData, new List<IEntityIdentifier>(), cdsInternalDeclarationTypeLookup, cache, () => GetPreProcessingBuilders());

                Logger.Info("Building declaration(s) from WarehouseStock");
                // declarationData is not reassigned here, so anything the stock pre-builders
                // contribute to the declarations can reach the main chain only through this same
                // list object; their return values are only the relationships.
                var stockRemovalDeclarationItemRelationships = BuildCdsDeclarationsFromStock(declarationData, badgeLookup, stockRecord, authorisation, () => GetCdsDeclarationFromStockPreBuilders());

                Logger.Info("Building declaration(s)");
                declarationData = Build(declarationData, new List<IEntityIdentifier>(), cdsInternalDeclarationTypeLookup, cache, () => GetBuilders());
                Logger.Info("CDS Declaration build-up completed");


                // Pairs the final declarations with every relationship collected from the stock
                // pre-builders; the relationship list is empty when none of them returned any.
                return new BuildCdsDeclarationFromWarehouseStockResponse
                {
                    BuildCdsDeclarationResponses = declarationData,
                    StockRemovalDeclarationItemRelationships = stockRemovalDeclarationItemRelationships
                };
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured when building a CDS declaration from WarehouseStock").Exception(ex));
                throw;
            }
        }

        private IList<Server.Client.CdsDeclarationBuilderService.StockRemovalDeclarationItemRelationship> BuildCdsDeclarationsFromStock(
            IList<IBuildCdsDeclarationResponse> declarationData,
            IBadgeLookup badgeLookup,
            IStockRecord stockRecord,
            IAuthorisation warehouseAuthorisation,
            Func<IEnumerable<IBuildCdsDeclarationFromWarehouseStockPreBuilder>> builderProviderDelegate)
        {
            // Materialising the sequence once means the factory is queried and the Priority sort
            // runs a single time for this pass.
            var builders = builderProviderDelegate.Invoke().ToList();
            IList<Server.Client.CdsDeclarationBuilderService.StockRemovalDeclarationItemRelationship> response = new List<Server.Client.CdsDeclarationBuilderService.StockRemovalDeclarationItemRelationship>();
            foreach (var builder in builders)
            {
                var relationships = builder.BuildCdsDeclarationFromStock(declarationData, badgeLookup, stockRecord, warehouseAuthorisation);
                // A builder that returns null contributes nothing and does not stop later
                // builders; non-null results are appended in builder order, so the response
                // concatenates results by priority.
                if (relationships == null)
                {
                    continue;
                }
                foreach (var relationship in relationships)
                {
                    response.Add(relationship);
                }
            }
            return response;
        }

        private IList<IBuildCdsDeclarationResponse> Build(
            IList<IBuildCdsDeclarationResponse> declarationData,
            IList<IEntityIdentifier> relatedEntities,
            ICdsInternalDeclarationTypeLookup cdsInternalDeclarationTypeLookup,
            IDictionary<string, object> cache,
            Func<IEnumerable<ICdsDeclarationBuildup>> builderProviderDelegate)
        {
            // Example: builders with Priority 3, 1 and 2 run in the order 1, 2, 3; OrderBy is
            // stable, so builders with equal Priority keep the factory's order.
            var builders = builderProviderDelegate.Invoke().ToList();
            IList<IBuildCdsDeclarationResponse> response = declarationData;
            foreach (var builder in builders)
            {
                // Each builder may return a new list or the one it received, and the next builder
                // works on whatever the previous one returned; with no builders the input list is
                // returned unchanged.
                response = builder.BuildUpCdsDeclaration(response, relatedEntities, cdsInternalDeclarationTypeLookup, cache);
            }
            return response;
        }

        private IEnumerable<ICdsDeclarationBuildup> GetPreProcessingBuilders()
        {
            // Sorted by ascending Priority, so lower values run earlier in the chain.
            return m_PreProcessDeclarationBuilderFactory.GetBuilders().OrderBy(x => x.Priority);
        }

        private IEnumerable<ICdsDeclarationBuildup> GetBuilders()
        {
            return m_CdsDeclarationBuilderFactory.GetBuilders().OrderBy(x => x.Priority);
        }

        private IEnumerable<ICdsDeclarationBuildup> GetPreProcessBuilders()
        {
            return m_PreProcessDeclarationBuilderFactory.GetBuilders().OrderBy(x => x.Priority);
        }

        private IEnumerable<IBuildCdsDeclarationFromWarehouseStockPreBuilder> GetCdsDeclarationFromStockPreBuilders()
        {
            return m_BuildCdsDeclarationFromWarehouseStockPreBuilderFactory.GetBuilders().OrderBy(x => x.Priority);
        }

        private IEnumerable<ICdsDeclarationBuildup> GetBuildBuilders()
        {
            return m_CdsDeclarationBuilderFactory.GetBuilders().OrderBy(x => x.Priority);
        }
    }
}
