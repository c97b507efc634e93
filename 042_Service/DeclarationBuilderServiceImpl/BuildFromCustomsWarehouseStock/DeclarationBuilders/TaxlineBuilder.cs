/*
 * Checks that a removal's declaration item has a preference code and a commodity code, then looks
 * up the commodity detail, the CPC detail and the measure-preference correlations. Each lookup
 * tries the shared context dictionary first, falls back to a service client on a miss, and caches
 * any found result back into the context. Any failed check or empty lookup records a build error
 * in the context and ends processing for that item. When all lookups succeed, the commodity
 * measures are filtered against the CPC rules and stored in the context. Only then are the duty,
 * VAT and other-revenue populators resolved from the Unity container and run on the same removal
 * and context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DeclarationBuilderService.Properties;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.Mappers;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.BuildFromCustomsWarehouseStock.DeclarationBuilders
{
    public class TaxlineBuilder : IDeclarationItemPopulator
    {
        /// <summary>
        /// One static logger for the class, named after the declaring type found by reflection in
        /// the static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICustomsTariffServiceClient m_CustomsTariffServiceClient;
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUnityContainer m_UnityContainer;

        public TaxlineBuilder(IServiceClientFactory serviceClientFactory, 
                              IDomainEntitiesProvider domainEntitiesProvider,
                              IUnityContainer unityContainer)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UnityContainer = unityContainer;

            // Both service clients are obtained once here and reused for every Populate call on
            // this instance.
            m_CustomsTariffServiceClient = serviceClientFactory.GetServiceClient<ICustomsTariffServiceClient>();
            m_DeclarationServiceClient = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
        }

        public void Populate(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context)
        {
            // The preference code must be checked first, because its Code is dereferenced later
            // when correlations are fetched and when measures are stored in the context; a null
            // PreferenceCode would otherwise throw.
            if (removalDetails.DeclarationItem.PreferenceCode == null || string.IsNullOrEmpty(removalDetails.DeclarationItem.PreferenceCode.Code))
            {
                context.RecordBuildError(removalDetails.DeclarationItem, Resources.PreferenceCodeIsRequiredToCalculateTaxLinesError, 
                    removalDetails.DeclarationItem.ItemNumber);
                return;
            }

            if (string.IsNullOrEmpty(removalDetails.DeclarationItem.CommodityCode))
            {
                context.RecordBuildError(removalDetails.DeclarationItem, Resources.TaxlineBuilderCommodityCodeNotSpecifiedError, 
                    removalDetails.DeclarationItem.ItemNumber);
                return;
            }

            // Each lookup returns null only after it has already recorded its own build error, so
            // the null checks below just stop without adding another error.
            var commodityDetail = GetCommodityDetail(removalDetails.DeclarationItem, removalDetails.DeclarationItem.CommodityCode, context);

            if (commodityDetail == null)
            {
                return;
            }

            var cpcDetail = GetCpcDetail(removalDetails.DeclarationItem, removalDetails.DeclarationItem.CustomsProcedureCode, context);

            if (cpcDetail == null)
            {
                return;
            }

            // A null result means the lookup found no correlations for this preference code (null
            // or empty) and has recorded the error, so no taxlines are built.
            var measurePreferenceCorrelations = GetMeasurePreferenceCorrelation(removalDetails.DeclarationItem, removalDetails.DeclarationItem.PreferenceCode.Code, context);

            if (measurePreferenceCorrelations == null)
            {
                return;
            }

            PopulateTaxlines(removalDetails, context, commodityDetail, cpcDetail);
        }

        private void PopulateTaxlines(IRemovalDeclarationItem removalDetails, IDictionary<string, object> context, 
            ICommodityDetail commodityDetail, ICpcDetail cpcDetail)
        {
            // The stock items of every associated removal are gathered so the filter can check
            // their documents against the document codes the CPC requires.
            var filteredCommodityMeasures = FilterMeasures(commodityDetail, cpcDetail,
                                    removalDetails.AssociatedRemovals.Select(x => x.StockItem).ToList(), context, removalDetails);

            // The filtered measures are stored under the combination of commodity code, CPC and
            // preference code, so they are in the context before the three populators below run on
            // that same context.
            context.SetCommodityMeasures(
                filteredCommodityMeasures,
                removalDetails.DeclarationItem.CommodityCode,
                removalDetails.DeclarationItem.CustomsProcedureCode,
                removalDetails.DeclarationItem.PreferenceCode.Code);

            // The populators are resolved by their registration names and run in list order: duty,
            // then VAT, then other revenue.
            IList<IDeclarationItemPopulator> taxlineBuilders = new List<IDeclarationItemPopulator>();

            taxlineBuilders.Add(m_UnityContainer.Resolve<IDeclarationItemPopulator>("populator://dutyTaxlineDeclarationItem//stockRemoval"));
            taxlineBuilders.Add(m_UnityContainer.Resolve<IDeclarationItemPopulator>("populator://vatTaxlineDeclarationItem//stockRemoval"));
            taxlineBuilders.Add(m_UnityContainer.Resolve<IDeclarationItemPopulator>("populator://otherRevenueTaxlineDeclarationItem//stockRemoval"));

            foreach (var builder in taxlineBuilders)
            {
                builder.Populate(removalDetails, context);
            }
        }

        private IList<ICommodityMeasure> FilterMeasures(
            ICommodityDetail commodityDetail, 
            ICpcDetail cpcDetail,
            IList<IStockRecordItem> stockRecordItems, 
            IDictionary<string, object> context,
            IRemovalDeclarationItem removalDetails)
        {
            // First pass: drop every commodity measure whose group and type codes both match a CPC
            // measure with relationship indicator "E" and relief allowed "A", compared
            // case-insensitively. A measure with an empty group or type code never matches, so it
            // is kept. For example, measure group G1 type T1 is dropped if the CPC lists G1/T1 as
            // E/A.
            var standardReliefMeasures = commodityDetail.Measures.Where(y => !cpcDetail.CpcMeasures.Any(z => z.CpcMeasureGroup != null &&
                                                                                                     z.CpcMeasureType != null &&
                                                                                                     !string.IsNullOrEmpty(y.MeasureGroupCode) &&
                                                                                                     !string.IsNullOrEmpty(y.MeasureTypeCode) &&
                                                                                                     z.CpcMeasureGroup.Code == y.MeasureGroupCode &&
                                                                                                     z.CpcMeasureType.Code == y.MeasureTypeCode &&
                                                                                                     !string.IsNullOrEmpty(z.RelationshipIndicator) &&
                                                                                                     z.RelationshipIndicator.Equals("E", StringComparison.InvariantCultureIgnoreCase) &&
                                                                                                     z.CpcMeasureReliefAllowed != null &&
                                                                                                     z.CpcMeasureReliefAllowed.Code.Equals("A", StringComparison.InvariantCultureIgnoreCase)))
                                                                                                     .ToList();

            // Second pass over what remains: drop measures that match a CPC measure marked "E"
            // with relief "C" and a document code. Despite its name, this variable holds the
            // measures that are kept.
            var excludedCommodityMeasures = standardReliefMeasures.Where(y => !cpcDetail.CpcMeasures.Any(z => z.CpcMeasureGroup != null &&
                                                                                                              z.CpcMeasureType != null &&
                                                                                                              z.CpcMeasureGroup.Code == y.MeasureGroupCode &&
                                                                                                              z.CpcMeasureType.Code == y.MeasureTypeCode &&
                                                                                                              !string.IsNullOrEmpty(z.RelationshipIndicator) &&
                                                                                                              z.RelationshipIndicator.Equals("E", StringComparison.InvariantCultureIgnoreCase) &&
                                                                                                              z.CpcMeasureReliefAllowed != null &&
                                                                                                              z.CpcMeasureReliefAllowed.Code.Equals("C", StringComparison.InvariantCultureIgnoreCase) &&
                                                                                                              z.DocumentCode != null))
                                                                                                              .ToList();

            // The measures dropped in the second pass are the ones that need documents. They are
            // not taxed, but any of their required documents missing from stock are reported.
            // These errors do not stop the build.
            NotifyMissingDocumentCodes(standardReliefMeasures.Except(excludedCommodityMeasures).ToList(), stockRecordItems, cpcDetail, context, removalDetails);

            var filteredCommodityMeasures = excludedCommodityMeasures;
      
            // Third pass: drop measures the CPC marks with relationship "P" for the same group and
            // type, then drop any measure without a duty type code. The result is what the taxline
            // populators receive.
            var notInDefaultOrStandardCommodityMeasures = filteredCommodityMeasures.Where(y =>
                    !cpcDetail.CpcMeasures.Any(z => z.CpcMeasureGroup != null &&
                                                    z.CpcMeasureType != null &&
                                                    z.CpcMeasureGroup.Code == y.MeasureGroupCode &&
                                                    z.CpcMeasureType.Code == y.MeasureTypeCode &&
                                                    !string.IsNullOrEmpty(z.RelationshipIndicator) &&
                                                    z.RelationshipIndicator.Equals("P", StringComparison.InvariantCultureIgnoreCase)))
                                                    .Where(x => !string.IsNullOrEmpty(x.DutyTypeCode)).ToList();

            return notInDefaultOrStandardCommodityMeasures;
        }

        private void NotifyMissingDocumentCodes(IEnumerable<ICommodityMeasure> commodityMeasures, IList<IStockRecordItem> stockRecordItems, 
            ICpcDetail cpcDetail, IDictionary<string, object> context, IRemovalDeclarationItem removalDetails)
        {
            foreach (var measure in commodityMeasures)
            {
                // Required document codes are matched on measure group code only, not type. The
                // relationship indicator is compared case-insensitively, but the relief code must
                // be exactly "C". Only distinct, non-null document codes are kept.
                var documentCodes = cpcDetail.CpcMeasures.Where(cpcMeasure => cpcMeasure.CpcMeasureGroup != null &&
                                                                              measure.MeasureGroupCode == cpcMeasure.CpcMeasureGroup.Code &&
                                                                              cpcMeasure.RelationshipIndicator != null &&
                                                                              cpcMeasure.RelationshipIndicator.Equals("E", StringComparison.InvariantCultureIgnoreCase) &&
                                                                              cpcMeasure.CpcMeasureReliefAllowed != null &&
                                                                              cpcMeasure.CpcMeasureReliefAllowed.Code == "C")
                                                                              .Where(x => x.DocumentCode != null)
                                                                              .Select(y => y.DocumentCode.Code).Distinct();

                // Collects every distinct document code attached to any associated stock item,
                // across all removals.
                var stockDocumentCodes = stockRecordItems.SelectMany(x => x.StockItemDocuments.Select(y => y.DocumentCode)).Distinct();

                // Except leaves the required codes that no stock item carries. For example,
                // required {D1, D2} against stock {D2} gives {D1}, which is reported as "D1". Each
                // measure records its own error, so the same missing code can appear in more than
                // one error.
                var codeDifference = (documentCodes.Except(stockDocumentCodes)).ToList();
                if (codeDifference.Any())
                {
                    context.RecordBuildError(removalDetails.DeclarationItem, Resources.DocumentsMissingFromItemError, 
                        removalDetails.DeclarationItem.ItemNumber, string.Join(", ", codeDifference));
                }
            }
        }

        private IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelation(IGbDeclarationItem declarationItem, string preferenceCode, IDictionary<string, object> context)
        {
            // The context acts as a per-build cache keyed by preference code. A miss returns null
            // and triggers the service call.
            var correlations = context.GetMeasurePreferenceCorrelation(preferenceCode);

            if (correlations == null)
            {
                Logger.Debug(x => x.Message("Retrieving MeasurePreferenceCorrelation: [{0}] using GetMeasurePreferenceCorrelation on DeclarationServiceClient", 
                    preferenceCode ));

                var result = m_DeclarationServiceClient.GetMeasurePreferenceCorrelation(preferenceCode, m_DomainEntitiesProvider);

                // An empty list is treated the same as null: an error is recorded and null is
                // returned to stop Populate. Failed lookups are not cached, so the next item with
                // the same code calls the service again.
                if (result == null || !result.Any())
                {
                    context.RecordBuildError(declarationItem, Resources.MeasurePreferenceCorrelationDoesNotExistError, declarationItem.ItemNumber);
                    return null;
                }

                // Only a non-empty result is cached, so later items with the same preference code
                // skip the service call.
                context.SetMeasurePreferenceCorrelation(result, preferenceCode);
                correlations = result;
            }

            return correlations;
        }

        private ICpcDetail GetCpcDetail(IGbDeclarationItem declarationItem, string customsProcedureCode, IDictionary<string, object> context)
        {
            // Same cache-then-service pattern as the correlation lookup, keyed by customs
            // procedure code. Here only a null result counts as a failure.
            var cpcDetail = context.GetCpcDetail(customsProcedureCode);
            if (cpcDetail == null)
            {
                Logger.Debug(x => x.Message("Retrieving CPC detail for CPC: [{0}] using GetCpcDetails on DeclarationServiceClient", customsProcedureCode));

                var result = m_DeclarationServiceClient.GetCpcDetails(customsProcedureCode, m_DomainEntitiesProvider);

                if (result == null)
                {
                    context.RecordBuildError(declarationItem, Resources.CpcDoesNotExistError, declarationItem.ItemNumber);
                    return null;
                }

                // The detail is stored without passing the code explicitly, while the read above
                // looks it up by code.
                context.SetCpcDetail(result);
                cpcDetail = result;
            }
            return cpcDetail;
        }

        private ICommodityDetail GetCommodityDetail(IGbDeclarationItem declarationItem, string commodityCode, IDictionary<string, object> context)
        {
            // Same cache-then-service pattern, keyed by commodity code, but fetched from the
            // customs tariff service rather than the declaration service.
            var commodityDetail = context.GetCommodityDetail(commodityCode);
            if (commodityDetail == null)
            {
                Logger.Debug(x => x.Message("Retrieving commodity detail for commodityCode: [{0}] using GetCommodityDetail on DeclarationServiceClient", commodityCode));

                var result = m_CustomsTariffServiceClient.GetCommodityDetail(new GetCommodityDetailRequest { CommodityCode = commodityCode });

                // A null response means the commodity code is unknown. The error is recorded
                // against the item, and nothing is cached.
                if (result == null)
                {
                    context.RecordBuildError(declarationItem, Resources.CommodityCodeDoesNotExistError, declarationItem.ItemNumber);
                    return null;
                }

                // The service returns a DTO wrapper. Its CommodityDetail is mapped to a domain
                // entity before caching, so the context holds the same domain type whether the
                // value came from the cache or the service.
                var commodityDetailEntity = CommodityDetailV4DtoMapper.ToDomain(result.CommodityDetail, m_DomainEntitiesProvider);
                context.SetCommodityDetail(commodityDetailEntity);

                commodityDetail = commodityDetailEntity;
            }
            return commodityDetail;
        }
    }
}
