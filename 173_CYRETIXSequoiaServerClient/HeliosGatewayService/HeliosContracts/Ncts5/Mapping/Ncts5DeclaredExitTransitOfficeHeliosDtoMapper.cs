/*
 * Converts declared exit transit offices between ICtcDeclaredExitTransitOffice and
 * Ncts5DeclaredExitTransitOfficeHeliosDto, copying only SequenceNumber and ReferenceNumber. The
 * list mapper iterates its input in order and delegates each element to the single-item mapper.
 * The declaration mapper calls the list mapper for its DeclaredExitTransitOffices property.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using System.Collections.Generic;
    using System.Linq;
    using Ncts5.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public static class Ncts5DeclaredExitTransitOfficeHeliosDtoMapper
    {
        public static Ncts5DeclaredExitTransitOfficeHeliosDto ToHeliosContract(this ICtcDeclaredExitTransitOffice domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5DeclaredExitTransitOfficeHeliosDto
            {

                SequenceNumber = domainObject.SequenceNumber,
                ReferenceNumber = domainObject.ReferenceNumber,
            };
        }

        public static ICtcDeclaredExitTransitOffice ToDomain(this Ncts5DeclaredExitTransitOfficeHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The entity is obtained from the provider only after the null check, so no entity is
            // created for a null DTO.
            var destination = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaredExitTransitOffice>();
            destination.SequenceNumber = publicDto.SequenceNumber;
            destination.ReferenceNumber = publicDto.ReferenceNumber;

            return destination;
        }
    }
    public static class Ncts5DeclaredExitTransitOfficeHeliosDtoListMapper
    {
        public static List<Ncts5DeclaredExitTransitOfficeHeliosDto> ToHeliosContract(this List<ICtcDeclaredExitTransitOffice> domainList)
        {
            if(domainList == null || !domainList.Any()) {
                return null;
            }

            var heliosList = new List<Ncts5DeclaredExitTransitOfficeHeliosDto>();
            foreach (var item in domainList)
            {
                heliosList.Add(Ncts5DeclaredExitTransitOfficeHeliosDtoMapper.ToHeliosContract(item));
            }
            return heliosList;
        }

        public static List<ICtcDeclaredExitTransitOffice> ToDomain(this List<Ncts5DeclaredExitTransitOfficeHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Same rule on the way back: an empty DTO list gives null, not an empty domain list.
            if(publicDtoList == null || !publicDtoList.Any()) {
                return null;
            }

            var domainList = new List<ICtcDeclaredExitTransitOffice>();
            foreach (var item in publicDtoList)
            {
                // A null element is mapped to a null entry instead of being skipped, so three DTOs
                // with one null give three domain items, one of them null.
                domainList.Add(Ncts5DeclaredExitTransitOfficeHeliosDtoMapper.ToDomain(item, domainEntitiesProvider));
            }
            return domainList;
        }
    }
}
