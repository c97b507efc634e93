namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

    /// <summary>
    /// Provides methods to map a <see cref="CtcDangerousGoodsDto"/> data contract to a <see cref="ICtcDangerousGoods"/> 
    /// domain entity, and vice versa.
    /// </summary>
    public static class CtcDangerousGoodsDtoListMapper
    {
        /// <summary>
        /// Converts a list of <see cref="ICtcDangerousGoods"/> domain entities to a list of <see cref="CtcDangerousGoodsDto"/> data contracts.
        /// </summary>
        /// <param name="domainList">The list of <see cref="ICtcDangerousGoods"/> domain entities.</param>
        /// <returns>The list of <see cref="CtcDangerousGoodsDto"/> data contracts.</returns>
        public static List<CtcDangerousGoodsDto> ToDto(this List<ICtcDangerousGoods> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcDangerousGoodsDto>();
            }

            var publicDtoList = new List<CtcDangerousGoodsDto>();
            foreach (var domainDangerousGoods in domainList)
            {
                publicDtoList.Add(domainDangerousGoods.ToDto());
            }

            return publicDtoList;
        }

        /// <summary>
        /// Converts a list of <see cref="CtcDangerousGoodsDto"/> data contracts to a list of <see cref="ICtcDangerousGoods"/> domain entities.
        /// </summary>
        /// <param name="publicDtoList">The list of <see cref="CtcDangerousGoodsDto"/> data contracts.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> instance which creates the domain
        /// entity.</param>
        /// <returns>The list of <see cref="ICtcDangerousGoods"/> domain entities.</returns>
        public static List<ICtcDangerousGoods> ToDomain(this List<CtcDangerousGoodsDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                return new List<ICtcDangerousGoods>();
            }

            var domainDangerousGoodsList = new List<ICtcDangerousGoods>();
                             
            foreach (var publicDtoDangerousGoods in publicDtoList)
            {
                domainDangerousGoodsList.Add(publicDtoDangerousGoods.ToDomain(domainEntitiesProvider));
            }

            return domainDangerousGoodsList;
        }
    }
}
