/*
 * Converts packaging entries between ICtcPackaging and the Ncts5 Helios DTO, one at a time and as
 * lists. The single mapper copies SequenceNumber, Type, NumberOfPackages and ShippingMarks
 * unchanged, and the list mapper feeds each element through it in order. A null entry maps to
 * null, and a null or empty list maps to null in both directions.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping {
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5PackagingHeliosDtoMapper {
        public static Ncts5PackagingHeliosDto ToHeliosContract(this ICtcPackaging domainObject) {
            if (domainObject == null) {
                return null;
            }
            return new Ncts5PackagingHeliosDto {
                SequenceNumber           = domainObject.SequenceNumber,
                Type                     = domainObject.Type,
                NumberOfPackages         = domainObject.NumberOfPackages,
                ShippingMarks            = domainObject.ShippingMarks
            };
        }

        public static ICtcPackaging ToDomain(this Ncts5PackagingHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDto == null) {
                return null;
            }
            // The provider creates the domain instance, so it must be non-null whenever publicDto
            // is non-null.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcPackaging>();
            domainObject.SequenceNumber           = publicDto.SequenceNumber;
            domainObject.Type                     = publicDto.Type;
            // NumberOfPackages is copied without any check, so whatever the DTO holds reaches the
            // entity.
            domainObject.NumberOfPackages         = publicDto.NumberOfPackages;
            domainObject.ShippingMarks            = publicDto.ShippingMarks ;
            return domainObject;
        }
    }

    public static class Ncts5PackagingHeliosDtoListMapper {
        public static List<Ncts5PackagingHeliosDto> ToHeliosContract(this List<ICtcPackaging> domainList) {
            // Example: three packagings give three DTOs in the same order, a null element gives a
            // null DTO in its slot, and an empty list gives null.
            if (domainList == null || !domainList.Any()) {
                return null;
            }
            var heliosDtoList = new List<Ncts5PackagingHeliosDto>();
            foreach (var domainObject in domainList) {
                heliosDtoList.Add(Ncts5PackagingHeliosDtoMapper.ToHeliosContract(domainObject));
            }
            return heliosDtoList;
        }

        public static List<ICtcPackaging> ToDomain(this List<Ncts5PackagingHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider) {
            if (publicDtoList == null || !publicDtoList.Any()) {
                return null;
            }
            var domainList = new List<ICtcPackaging>();
            // Each call gets the same provider, so every packaging entity is created through one
            // source.
            foreach (var publicDto in publicDtoList) {
                domainList.Add(Ncts5PackagingHeliosDtoMapper.ToDomain(publicDto, domainEntitiesProvider));
            }
            return domainList;
        }  
    }
}
