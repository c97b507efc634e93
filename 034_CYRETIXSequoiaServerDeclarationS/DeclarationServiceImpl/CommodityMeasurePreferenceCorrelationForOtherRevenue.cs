/*
 * Gathers every commodity measure paired with a correlation record for non-duty, or "other
 * revenue", tax lines, with results cached per commodity, CPC and preference code. GetCorrelations
 * returns a cached list if there is one. Otherwise it builds the list and stores it. To build it,
 * the measures from the correlator are reduced to their distinct group codes, and correlation
 * records for those groups are fetched and kept only if they are tariff measures. The measures and
 * correlations are then paired on group and type codes, and pairs in duty groups (starting with
 * "D") or group "VT" are dropped.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
	public class CommodityMeasurePreferenceCorrelationForOtherRevenue
	{
		private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private readonly ICommodityMeasurePreferenceCorrelator m_CommodityMeasurePreferenceCorrelatorPreferenceCorrelator;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		public CommodityMeasurePreferenceCorrelationForOtherRevenue(
			ICommodityMeasurePreferenceCorrelator commodityMeasurePreferenceCorrelatorPreferenceCorrelator,
			IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_CommodityMeasurePreferenceCorrelatorPreferenceCorrelator = commodityMeasurePreferenceCorrelatorPreferenceCorrelator;
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		public IList<ICommodityMeasurePreferenceCorrelation> GetCorrelations(string commodityCode, string cpcCode, string preferenceCode)
		{
			// Unlike the duty key, this key has no country or quota, because this lookup does not
			// filter on either.
			string key = string.Format("{0}_{1}_{2}", commodityCode, cpcCode, preferenceCode);
			var result = m_CommodityMeasurePreferenceCorrelatorPreferenceCorrelator.GetListFromCache<CommodityMeasurePreferenceCorrelationDto, ICommodityMeasurePreferenceCorrelation>(CommodityMeasurePreferenceCorrelationCachedValueType.OtherRevenueCorrelation, key);
			if (result != null)
			{
				return result;
			}

			Logger.Debug(x => x.Message("Getting measure preference correlations for other revenue with key: {0}", key));
			IList<ICommodityMeasurePreferenceCorrelation> correlations = GetOtherRevenueMeasureCorrelations(commodityCode, cpcCode, preferenceCode);
			// The list is stored even when it is empty, so a lookup that finds nothing is still
			// served from the cache next time.
			m_CommodityMeasurePreferenceCorrelatorPreferenceCorrelator.StoreListInCache<CommodityMeasurePreferenceCorrelationDto, ICommodityMeasurePreferenceCorrelation>(CommodityMeasurePreferenceCorrelationCachedValueType.OtherRevenueCorrelation, key, correlations);
			return correlations;
		}

		private List<ICommodityMeasurePreferenceCorrelation> GetOtherRevenueMeasureCorrelations(string commodityCode, string cpcCode, string preferenceCode)
		{
			Logger.Debug("looking for commodity measure records...");
			IList<ICommodityMeasure> commodityMeasures = m_CommodityMeasurePreferenceCorrelatorPreferenceCorrelator.FilterMeasures(commodityCode, cpcCode, preferenceCode);
			Logger.Debug("looking for measure/preference correlation records...");
			// Distinct means each group is queried once: measures in groups "EX", "EX" and "DS"
			// lead to two lookups.
			IList<IMeasurePreferenceCorrelation> measurePreferenceCorrelations = GetMeasurePreferenceCorrelationForOtherRevenue(commodityMeasures.Select(x => x.MeasureGroupCode).Distinct().ToList());
			if (!measurePreferenceCorrelations.Any())
			{
				Logger.Debug("Unable to find measure/preference correlation records. Unable to build up other tax lines");
				// An empty list is returned, never null, so callers and the cache step above
				// always get a list.
				return new List<ICommodityMeasurePreferenceCorrelation>();
			}
			Logger.Debug("Amalgamating Commodity measure and measure / preference correlation records");
			// This uses the same cross-pairing as the duty class: one entity is created per
			// measure/correlation pair, and only pairs with matching group and type codes are
			// kept.
			var commodityMeasureWithPreference = commodityMeasures.SelectMany(x =>
																			  measurePreferenceCorrelations.Select(y =>
																			  {
																				  var mmq = m_DomainEntitiesProvider.CreateSequoiaEntity<ICommodityMeasurePreferenceCorrelation>();
																				  mmq.CommodityMeasure = x;
																				  mmq.MeasurePreferenceCorrelation = y;
																				  return mmq;
																			  }
																			  ).Where(z => z.CommodityMeasure.MeasureGroupCode == z.MeasurePreferenceCorrelation.CpcMeasureGroup.Code && z.CommodityMeasure.MeasureTypeCode == z.MeasurePreferenceCorrelation.CpcMeasureType.Code)
				).ToList();
			Logger.Debug("Filtering out records that do not apply to other tax lines");
			// No IsTariffMeasure check is needed here because
			// GetMeasurePreferenceCorrelationForOtherRevenue has already kept only tariff
			// measures. Groups starting with "D" are excluded, as are groups equal to "VT",
			// compared case-insensitively.
			return commodityMeasureWithPreference.Where(x => !x.MeasurePreferenceCorrelation.CpcMeasureGroup.Code.StartsWith("D", System.StringComparison.InvariantCultureIgnoreCase) && !x.MeasurePreferenceCorrelation.CpcMeasureGroup.Code.Equals("VT", System.StringComparison.InvariantCultureIgnoreCase)).ToList();
		}

		private IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelationForOtherRevenue(IEnumerable<string> measureGroupCodes)
		{
			IList<IMeasurePreferenceCorrelation> result = new List<IMeasurePreferenceCorrelation>();
			foreach (string code in measureGroupCodes)
			{
				Logger.Debug(x => x.Message("looking for correlation records for measure group code {0}", code));
				// Correlations are fetched per measure group, not per preference code, so the
				// preference code only affects which measures FilterMeasures returns.
				foreach (IMeasurePreferenceCorrelation mmq in m_CommodityMeasurePreferenceCorrelatorPreferenceCorrelator.GetMeasurePreferenceCorrelationByMeasureGroup(code))
				{
					// Non-tariff correlation records are dropped here, before pairing.
					if (mmq.IsTariffMeasure)
					{
						result.Add(mmq);
					}
				}
			}
			return result;
		}
	}
}
