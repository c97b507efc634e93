/*
 * Converts dangerous-goods entries between ICtcDangerousGoods and the Ncts5 Helios DTO, one at a
 * time and as lists. The single-entry mapper copies only SequenceNumber and UNNumber. The list
 * mapper walks the list in order and hands each element to it, keeping positions aligned. Null
 * stays null at both levels, and an empty list also becomes null.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping {
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5DangerousGoodsHeliosDtoMapper {
        public static Ncts5DangerousGoodsHeliosDto ToHeliosContract(this ICtcDangerousGoods domainObject) {
            if (domainObject == null) {
                return null;
            }
            return new Ncts5DangerousGoodsHeliosDto {
                SequenceNumber = domainObject.SequenceNumber,
                UNNumber       = domainObject.UNNumber,
            };
        }

        public static ICtcDangerousGoods ToDomain(this Ncts5DangerousGoodsHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            // The interface instance is created by domainEntitiesProvider, which must be non-null
            // once publicDto is non-null.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcDangerousGoods>();
            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.UNNumber       = publicDto.UNNumber;
            return domainObject;
        }
    }

    public static class Ncts5DangerousGoodsHeliosDtoListMapper {
        public static List<Ncts5DangerousGoodsHeliosDto> ToHeliosContract(this List<ICtcDangerousGoods> domainList) {
            // Example: two entries give two DTOs in the same order, each with the same
            // SequenceNumber and UNNumber, while an empty list gives null.
            if (domainList == null || !domainList.Any()) {
                return null;
            }
            var heliosDtoList = new List<Ncts5DangerousGoodsHeliosDto>();
            foreach (var domainObject in domainList) {
                heliosDtoList.Add(Ncts5DangerousGoodsHeliosDtoMapper.ToHeliosContract(domainObject));
            }
            return heliosDtoList;
        }

        public static List<ICtcDangerousGoods> ToDomain(this List<Ncts5DangerousGoodsHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDtoList == null || !publicDtoList.Any()) {
                return null;
            }
            var domainList = new List<ICtcDangerousGoods>();
            foreach (var publicDto in publicDtoList) {
                domainList.Add(Ncts5DangerousGoodsHeliosDtoMapper.ToDomain(publicDto, domainEntitiesProvider));
            }
            return domainList;
        }    
    }
}
