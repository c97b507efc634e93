/*
 * Declares a contract for three lookups: narrowing commodity measures by commodity, CPC and
 * preference codes, and finding measure-preference correlations by preference code or by measure
 * group code. It also declares generic cache helpers. Each cache method takes a cached-value type
 * plus a code string, and every domain type stored or returned must implement ISequoiaEntity.
 */
#region

using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

#endregion

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    public interface ICommodityMeasurePreferenceCorrelator
    {
        IList<ICommodityMeasure> FilterMeasures(string commodityCode, string cpcCode, string preferenceCode);

        IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelation(string preferenceCode);

        IList<IMeasurePreferenceCorrelation> GetMeasurePreferenceCorrelationByMeasureGroup(string measureGroupCode);

        /// <summary>
        /// Both list helpers and the single-value read name a DTO type alongside the domain type,
        /// while the single-value store, StoreInCache, takes only the domain type.
        /// </summary>
        IList<TDomainType> GetListFromCache<TDtoType, TDomainType>(
            CommodityMeasurePreferenceCorrelationCachedValueType cachedValueType,
            string code)
            where TDomainType : ISequoiaEntity;

        void StoreListInCache<TDtoType, TDomainType>(
            CommodityMeasurePreferenceCorrelationCachedValueType cachedValueType,
            string code,
            IList<TDomainType> valuesToStore)
            where TDomainType : ISequoiaEntity;

        TDomainType GetFromCache<TDtoType, TDomainType>(
            CommodityMeasurePreferenceCorrelationCachedValueType cachedValueType,
            string code)
            where TDomainType : ISequoiaEntity;

        void StoreInCache<TDomainType>(
            CommodityMeasurePreferenceCorrelationCachedValueType cachedValueType,
            string code,
            TDomainType valueToStore)
            where TDomainType : ISequoiaEntity;
    }
}
