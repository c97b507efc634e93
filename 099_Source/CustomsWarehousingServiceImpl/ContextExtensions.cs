/*
 * Stores and retrieves two kinds of cached data in a shared string-keyed context dictionary. Each
 * value sits under a key built by putting a code into a fixed pattern: measure preference
 * correlations are keyed by preference code, and commodity details by their own commodity code.
 * The setters replace an existing non-null entry or add a new one. The getters return null when
 * the stored value is absent or is not of the expected type.
 */
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    /// <summary>
    /// ContextExtension methods for Customs Warehousing Services
    /// </summary>
    internal static class ContextExtensions
    {
        /// <summary>
        /// Pattern for the measure preference correlation key; preference code "100" gives
        /// "MeasurePreferenceCorrelation_100".
        /// </summary>
        private const string MeasurePreferenceCorrelationKey = "MeasurePreferenceCorrelation_{0}";
        /// <summary>
        /// Pattern for the commodity detail key; the setter fills it from the detail's own
        /// CommodityCode, so the getter must be passed that same code to find it.
        /// </summary>
        private const string CommodityDetailKey = "CommodityDetail_{0}";

        /// <summary>
        /// Set MeasurePreferenceCorrelation to context
        /// </summary>
        /// <param name="context"></param>
        /// <param name="measurePreferenceCorrelation"></param>
        /// <param name="preferenceCode"></param>
        internal static void SetMeasurePreferenceCorrelation(this IDictionary<string, object> context,
                                                                 IList<IMeasurePreferenceCorrelation>
                                                                     measurePreferenceCorrelation, string preferenceCode)
        {
            Guard.Check.ArgumentNotNullString(preferenceCode, "preferenceCode");
            // The preference code is checked before it is used to build the key.
            var key = string.Format(MeasurePreferenceCorrelationKey, preferenceCode);

            // A non-null value already under this key is overwritten through the indexer, so the
            // same preference code can be stored again.
            if (context.SafeGetValue(key) != null)
            {
                context[key] = measurePreferenceCorrelation;
                return;
            }

            // Reached when the lookup gave null, and the list is added as a new entry.
            context.Add(new KeyValuePair<string, object>(key, measurePreferenceCorrelation));
        }

        /// <summary>
        /// Get MeasurePreferenceCorrelation from context
        /// </summary>
        /// <param name="context"></param>
        /// <param name="preferenceCode"></param>
        /// <returns></returns>
        internal static IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelation(
            this IDictionary<string, object> context, string preferenceCode)
        {
            Guard.Check.ArgumentNotNullString(preferenceCode, "preferenceCode");
            var key = string.Format(MeasurePreferenceCorrelationKey, preferenceCode);
            // The "as" cast yields null both when nothing is stored and when the stored object is
            // not a list of correlations.
            return context.SafeGetValue(key) as IList<IMeasurePreferenceCorrelation>;
        }

        /// <summary>
        /// Set CommodityDetail to context
        /// </summary>
        /// <param name="context"></param>
        /// <param name="commodityDetail"></param>
        internal static void SetCommodityDetail(this IDictionary<string, object> context, ICommodityDetail commodityDetail)
        {
            Guard.Check.ArgumentNotNull(commodityDetail, "commodityDetail");
            // The key comes from the detail itself, so each commodity code holds at most one
            // detail, and the latest set wins.
            var key = string.Format(CommodityDetailKey, commodityDetail.CommodityCode);

            // As with correlations, a non-null entry is replaced instead of added.
            if (context.SafeGetValue(key) != null)
            {
                context[key] = commodityDetail;
                return;
            }

            context.Add(new KeyValuePair<string, object>(key, commodityDetail));                
        }

        /// <summary>
        /// Get CommodityDetail from context
        /// </summary>
        /// <param name="context"></param>
        /// <param name="commodityCode"></param>
        /// <returns></returns>
        internal static ICommodityDetail GetCommodityDetail(this IDictionary<string, object> context, string commodityCode)
        {
            // Only a null check is made here, unlike the preference-code getter.
            Guard.Check.ArgumentNotNull(commodityCode, "commodityCode");
            var key = string.Format(CommodityDetailKey, commodityCode);
            // Returns null if no detail was stored for this code or the value has another type.
            return context.SafeGetValue(key) as ICommodityDetail;
        }
    }
}
