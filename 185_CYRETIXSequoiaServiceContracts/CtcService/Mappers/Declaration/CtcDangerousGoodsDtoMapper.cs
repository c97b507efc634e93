namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

    /// <summary>
    /// Provides methods to map a <see cref="CtcDangerousGoodsDto"/> data contract to a <see cref="ICtcDangerousGoods"/> 
    /// domain entity, and vice versa.
    /// </summary>
    public static class CtcDangerousGoodsDtoMapper
    {
        /// <summary>
        /// Converts a <see cref="ICtcDangerousGoods"/> domain entity to a <see cref="CtcDangerousGoodsDto"/> data contract.
        /// </summary>
        /// <param name="domainObject">The <see cref="ICtcDangerousGoods"/> domain entity.</param>
        /// <returns>The <see cref="CtcDangerousGoodsDto"/> data contract.</returns>
        public static CtcDangerousGoodsDto ToDto(this ICtcDangerousGoods domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var dto = new CtcDangerousGoodsDto();

            dto.SequenceNumber = domainObject.SequenceNumber;
            dto.UNNumber = domainObject.UNNumber;

            return dto;
        }

        /// <summary>
        /// Converts a <see cref="CtcDangerousGoodsDto"/> data contract to a <see cref="ICtcDangerousGoods"/> domain entity.
        /// </summary>
        /// <param name="publicDto">The <see cref="CtcDangerousGoodsDto"/> data contract.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> instance which creates the domain
        /// entity.</param>
        /// <returns>The <see cref="ICtcDangerousGoods"/> domain entity.</returns>
        public static ICtcDangerousGoods ToDomain(this CtcDangerousGoodsDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainDangerousGoods = domainEntitiesProvider.CreateSequoiaEntity<ICtcDangerousGoods>();

            domainDangerousGoods.SequenceNumber = publicDto.SequenceNumber;
            domainDangerousGoods.UNNumber = publicDto.UNNumber;

            return domainDangerousGoods;
        }
    }
}
