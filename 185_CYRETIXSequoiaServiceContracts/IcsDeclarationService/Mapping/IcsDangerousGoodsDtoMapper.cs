using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    /// <summary>
    /// Mapping extensions for <see cref="IcsDangerousGoodsDto"/> object.
    /// </summary>
    public static class IcsDangerousGoodsDtoMapper
    {
        /// <summary>
        /// Maps an <see cref="IIcsDangerousGoods"/> domain object to a <see cref="IcsDangerousGoodsDto"/> public object.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public static IcsDangerousGoodsDto ToDto(this IIcsDangerousGoods domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new IcsDangerousGoodsDto
            {
                UnNumber = domainObject.UnNumber,
            };
        }

        /// <summary>
        /// Maps an <see cref="IcsDangerousGoodsDto"/> public object to a <see cref="IIcsDangerousGoods"/> domain object.
        /// </summary>
        /// <param name="publicDto">Public <see cref="IcsDangerousGoodsDto"/> object to map from.</param>
        /// <param name="domainEntitiesProvider"><see cref="IDomainEntitiesProvider"/></param>
        /// <returns><see cref="IIcsDangerousGoods"/> domain object.</returns>
        public static IIcsDangerousGoods ToDomain(this IcsDangerousGoodsDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            //// Create a new domain object
            var cyretixDomainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsDangerousGoods>();

            //// populate the values
            cyretixDomainObject.UnNumber = publicDto.UnNumber;

            return cyretixDomainObject;
        }
    }
}
