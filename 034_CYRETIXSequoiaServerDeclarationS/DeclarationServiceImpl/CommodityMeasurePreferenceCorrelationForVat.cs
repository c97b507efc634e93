/*
 * Builds the VAT commodity-measure/preference correlations for a commodity, CPC and preference
 * code, and returns a cached list when one exists. On a cache miss it gets the commodity's
 * measures and the measure/preference correlation records for measure group "VT" from the
 * correlator. It pairs each measure with each record and keeps the pairs whose measure group and
 * type codes equal the record's CPC measure group and type codes. It then caches that list under
 * the same key and returns it. The correlator is used as the cache, the measure source and the
 * correlation source, while the entities provider only creates the pair objects.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    public class CommodityMeasurePreferenceCorrelationForVat
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly ICommodityMeasurePreferenceCorrelator m_CommodityMeasurePreferenceCorrelation;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public CommodityMeasurePreferenceCorrelationForVat(ICommodityMeasurePreferenceCorrelator commodityMeasurePreferenceCorrelator, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CommodityMeasurePreferenceCorrelation = commodityMeasurePreferenceCorrelator;
        }

        public IList<ICommodityMeasurePreferenceCorrelation> GetCorrelations(string commodityCode, string cpcCode, string preferenceCode)
        {
            // The key joins all three codes, so commodity "A", CPC "B" and preference "C" give
            // "VatMeasures_A_B_C".
            string cacheKey = $"VatMeasures_{commodityCode}_{cpcCode}_{preferenceCode}";

            var correlation = m_CommodityMeasurePreferenceCorrelation.GetListFromCache<CommodityMeasurePreferenceCorrelationDto, ICommodityMeasurePreferenceCorrelation>(CommodityMeasurePreferenceCorrelationCachedValueType.TaxCorrelation, cacheKey);

            // Only null counts as a miss, so any non-null cached list is returned as it is, even
            // an empty one.
            if (correlation != null)
            {
                return correlation;
            }

            Logger.Debug(x => x.Message("Getting measure preference correlations for other revenue with key: {0}", cacheKey));

            var correlations = FilterForCorrelationRecord(commodityCode, cpcCode, preferenceCode);

            // The result is stored even when it is empty.
            m_CommodityMeasurePreferenceCorrelation.StoreListInCache<CommodityMeasurePreferenceCorrelationDto, ICommodityMeasurePreferenceCorrelation>(CommodityMeasurePreferenceCorrelationCachedValueType.TaxCorrelation, cacheKey, correlations);

            return correlations;
        }

        private IList<ICommodityMeasurePreferenceCorrelation> FilterForCorrelationRecord(string commodityCode, string cpcCode, string preferenceCode)
        {
            Logger.Debug("Attempting to get data in order to build up VAT tax lines");

            IList<ICommodityMeasure> measures = m_CommodityMeasurePreferenceCorrelation.FilterMeasures(commodityCode, cpcCode, preferenceCode);

            Logger.Debug("looking for measure/preference correlation records...");
            IList<IMeasurePreferenceCorrelation> measurePreferenceCorrelation = m_CommodityMeasurePreferenceCorrelation.GetMeasurePreferenceCorrelationByMeasureGroup("VT");

            // In this case the measures fetched above are not used.
            if (measurePreferenceCorrelation == null || !measurePreferenceCorrelation.Any())
            {
                Logger.Debug("Unable to find measure/preference correlation records. Unable to build up VAT tax line");
                return new List<ICommodityMeasurePreferenceCorrelation>();
            }

            Logger.Debug("Amalgamating Commodity measure and measure / preference correlation records");

            // This is a cross join: 3 measures and 2 records give 6 candidate pairs, and each
            // candidate gets a new entity before the Where keeps only the pairs whose group and
            // type codes both match.
            return measures.SelectMany(x => measurePreferenceCorrelation.Select(y =>
            {
                ICommodityMeasurePreferenceCorrelation correlation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICommodityMeasurePreferenceCorrelation>();

                correlation.CommodityMeasure = x;
                correlation.MeasurePreferenceCorrelation = y;
                return correlation;
            })).Where(z => z.CommodityMeasure.MeasureGroupCode == z.MeasurePreferenceCorrelation.CpcMeasureGroup.Code && z.CommodityMeasure.MeasureTypeCode == z.MeasurePreferenceCorrelation.CpcMeasureType.Code)
                .ToList();
        }
    }
}
