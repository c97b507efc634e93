/*
 * Chooses one pairing of a commodity measure with a measure/preference correlation record to build
 * a duty tax line, and caches the choice. GetCorrelation first checks the correlator's cache under
 * a key made from all five inputs. On a miss, FilterForCorrelationRecord gets the commodity
 * measures from the correlator and narrows them with GetMeasuresToConsiderForDuty. It then picks
 * by priority: first a measure tied only to the given country, then any measure listing that
 * country, then the default measure with group "DS" and type "001". A null pick is not cached, so
 * a lookup that finds nothing runs again on every call.
 */
using System.Collections.Generic;
using System.Linq;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
	public class CommodityMeasurePreferenceCorrelationForDuty
	{
		private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private readonly ICommodityMeasurePreferenceCorrelator m_CommodityMeasurePreferenceCorrelation;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		public CommodityMeasurePreferenceCorrelationForDuty(ICommodityMeasurePreferenceCorrelator commodityMeasurePreferenceCorrelator, IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_CommodityMeasurePreferenceCorrelation = commodityMeasurePreferenceCorrelator;
		}

		public ICommodityMeasurePreferenceCorrelation GetCorrelation(string commodityCode, string cpcCode, string preferenceCode, string countryCode, string quota)
		{
			// Only countryCode is checked here because country matching depends on it; the other
			// codes go straight into the key and filters.
			Check.ArgumentNotNullString(countryCode, "countryCode");
			// A null quota is written as "NULL", so quota null with codes "A", "B", "C", "GB"
			// gives the key "A_B_C_GB_NULL".
			string key = string.Format("{0}_{1}_{2}_{3}_{4}", commodityCode, cpcCode, preferenceCode, countryCode, quota ?? "NULL");
			var result = m_CommodityMeasurePreferenceCorrelation.GetFromCache<CommodityMeasurePreferenceCorrelationDto, ICommodityMeasurePreferenceCorrelation>(CommodityMeasurePreferenceCorrelationCachedValueType.DutyTypeCorrelation, key);
			if (result != null)
			{
				return result;
			}
			result = FilterForCorrelationRecord(commodityCode, cpcCode, preferenceCode, countryCode, quota);
			// Only a found record is stored, so a null result leaves no cache entry.
			if (result != null)
			{
				m_CommodityMeasurePreferenceCorrelation.StoreInCache(CommodityMeasurePreferenceCorrelationCachedValueType.DutyTypeCorrelation, key, result);
			}
			return result;
		}

		private ICommodityMeasurePreferenceCorrelation FilterForCorrelationRecord(string commodityCode, string cpcCode, string preferenceCode, string countryCode, string quota)
		{
			Logger.Debug("Attempting to get data in order to build up Duty tax lines");
			IList<ICommodityMeasure> commodityMeasures = m_CommodityMeasurePreferenceCorrelation.FilterMeasures(commodityCode, cpcCode, preferenceCode);
			Logger.Debug("Getting measure records that should be considered for building up duty tax lines");
			var measuresToConsiderForDuty = GetMeasuresToConsiderForDuty(preferenceCode, commodityMeasures, quota);
			if (!measuresToConsiderForDuty.Any())
			{
				Logger.Debug("No measure records (that should be considered for building up duty tax lines) have been found. Unable to build up tax lines.");
				return null;
			}
			Logger.Debug("Looking for a measure which is applicable to a single country (a measure exception)");
			// Any() is needed because All() is true for an empty list; without it, a measure with
			// no related countries would count as an exception for every country.
			var result = measuresToConsiderForDuty.FirstOrDefault(x => x.CommodityMeasure.RelatedCountries.Any() && x.CommodityMeasure.RelatedCountries.All(y => y.IsoCountryCode == countryCode));
			if (result == null)
			{
				Logger.Debug("Did not find a measure exception. Now Looking for a measure applicable to the country");
				// This is the second tier: a measure whose related countries include this country
				// among others, such as a country group.
				result = measuresToConsiderForDuty.FirstOrDefault(x => x.CommodityMeasure.RelatedCountries.Any(y => y.IsoCountryCode == countryCode));
				if (result == null)
				{
					Logger.Debug("Did not find a suitable measure from a country group. Now looking for a default measure");
					// This is the last fallback and ignores countries. FirstOrDefault makes list
					// order break ties at every tier.
					result = measuresToConsiderForDuty.FirstOrDefault(x =>
																	  "DS".Equals(x.CommodityMeasure.MeasureGroupCode, System.StringComparison.InvariantCultureIgnoreCase) &&
																	  "001".Equals(x.CommodityMeasure.MeasureTypeCode, System.StringComparison.InvariantCultureIgnoreCase));
					Logger.Debug(result == null ? "Did not find a default measure. Unable to build up a duty line" : "Found a default duty record - this will be used to build a duty line.");
				}
				else
				{
					Logger.Debug("Found a general purpose measure record - this will be used to build a duty line.");
				}
			}
			else
			{
				Logger.Debug("Found a measure exception record - this will be used to build a duty line.");
			}
			return result;
		}
		
		//This method determines which measure/preference correlation records we should be looking at in order to build up duty tax lines

		private List<ICommodityMeasurePreferenceCorrelation> GetMeasuresToConsiderForDuty(string preferenceCode, IList<ICommodityMeasure> commodityMeasures, string quota)
		{
			Logger.Debug("looking for measure/preference correlation records...");
			// Correlation records are fetched by preference code only; the commodity measures are
			// paired with them below.
			IList<IMeasurePreferenceCorrelation> measurePreferenceCorrelation = m_CommodityMeasurePreferenceCorrelation.GetMeasurePreferenceCorrelation(preferenceCode);
			Logger.Debug("Amalgamating Commodity measure and measure / preference correlation records");
			// Every commodity measure is crossed with every correlation record, and a new entity
			// is created for each pair before the group and type codes are compared. With 3
			// measures and 4 correlations, 12 entities are created and only the matching pairs are
			// kept.
			var commodityMeasureWithPreference =
				commodityMeasures.SelectMany(x =>
											 measurePreferenceCorrelation.Select(y => {
																					  var mmq = m_DomainEntitiesProvider.CreateSequoiaEntity<ICommodityMeasurePreferenceCorrelation>();
																					  mmq.CommodityMeasure = x;
																					  mmq.MeasurePreferenceCorrelation = y;
																					  return mmq;
																				  }
											 ).Where(z => z.CommodityMeasure.MeasureGroupCode == z.MeasurePreferenceCorrelation.CpcMeasureGroup.Code && z.CommodityMeasure.MeasureTypeCode == z.MeasurePreferenceCorrelation.CpcMeasureType.Code)
					).ToList();
			Logger.Debug("Filtering out records that do not apply to duty tax lines");
			// This keeps tariff measures whose correlation group code starts with "D". Quota only
			// narrows the result when it is non-empty, and then it is compared case-insensitively;
			// a null or empty quota keeps every pair.
			return commodityMeasureWithPreference.Where(x => x.MeasurePreferenceCorrelation.IsTariffMeasure && x.MeasurePreferenceCorrelation.CpcMeasureGroup.Code.StartsWith("D", System.StringComparison.InvariantCultureIgnoreCase) && (string.IsNullOrEmpty(quota) || quota.Equals(x.CommodityMeasure.Quota, System.StringComparison.InvariantCultureIgnoreCase))).ToList();
		}
	}
}
