using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Arrival;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival
{
    
    /// <summary>
    /// Provides list mapping functionality for Ctc Goods Reference piece
    /// </summary>
    
    public static class CtcGoodsReferenceDtoListMapper
    {
        /// <summary>
        /// Maps a list of ctc goods reference piece domain objects into a list of CtcGoodsReferenceDto dto object
        /// </summary>
        /// <param name="domainList">The list of <see cref="ICtcGoodsReference"/> domain objects to map.</param>
        /// <returns>The List CtcGoodsReferenceDto dto object equivalent of this list of instances.</returns>
        public static List<CtcGoodsReferenceDto> ToDto(this List<ICtcGoodsReference> domainList)
        {
            if (domainList == null || !domainList.Any())
            {
                return new List<CtcGoodsReferenceDto>();
            }

            var list = new List<CtcGoodsReferenceDto>();
            foreach(var domainObject in domainList)
            {
                list.Add(domainObject.ToDto());
            }
            return list;
        }

        /// <summary>
        /// Maps a list of CtcGoodsReferenceDto dto objects into a list of ctc domain objects
        /// </summary>
        /// <param name="publicDtoList">The list of <see cref="CtcGoodsReferenceDto"/> dto objects to map.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The list of ctc domain objects equivalent of this list of instances.</returns>
        public static List<ICtcGoodsReference> ToDomain(this List<CtcGoodsReferenceDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any())
            {
                 return new List<ICtcGoodsReference>();
            }

            var list = new List<ICtcGoodsReference>();
            foreach(var publicDto in publicDtoList)
            {
                    list.Add(publicDto.ToDomain(domainEntitiesProvider));
            }
            return list;
        }
    }
}
