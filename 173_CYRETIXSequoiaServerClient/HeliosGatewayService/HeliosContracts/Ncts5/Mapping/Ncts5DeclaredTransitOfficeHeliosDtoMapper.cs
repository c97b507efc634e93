/*
 * Converts declared transit offices between ICtcDeclaredTransitOffice and
 * Ncts5DeclaredTransitOfficeHeliosDto, copying SequenceNumber, ReferenceNumber and
 * EstimatedArrival. The exit-office mapper carries the same first two fields but has no
 * EstimatedArrival. A list mapper walks each list in order and delegates every element to the
 * single-item mapper, and the declaration mapper uses it for DeclaredTransitOffices.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using System.Collections.Generic;
    using System.Linq;
    using Ncts5.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public static class Ncts5DeclaredTransitOfficeHeliosDtoMapper
    {
        public static Ncts5DeclaredTransitOfficeHeliosDto ToHeliosContract(this ICtcDeclaredTransitOffice domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5DeclaredTransitOfficeHeliosDto
            {

                SequenceNumber = domainObject.SequenceNumber,
                ReferenceNumber = domainObject.ReferenceNumber,
                EstimatedArrival = domainObject.EstimatedArrival,
            };
        }

        public static ICtcDeclaredTransitOffice ToDomain(this Ncts5DeclaredTransitOfficeHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The provider creates the entity, and the three fields are then assigned straight
            // from the DTO with no conversion.
            var destination = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaredTransitOffice>();
            destination.SequenceNumber = publicDto.SequenceNumber;
            destination.ReferenceNumber = publicDto.ReferenceNumber;
            destination.EstimatedArrival = publicDto.EstimatedArrival;

            return destination;
        }
    }
    public static class Ncts5DeclaredTransitOfficeHeliosDtoListMapper
    {
        public static List<Ncts5DeclaredTransitOfficeHeliosDto> ToHeliosContract(this List<ICtcDeclaredTransitOffice> domainList)
        {
            // Returns null for both null and empty lists, so a caller cannot tell the two cases
            // apart from the result.
            if(domainList == null || !domainList.Any()) {
                return null;
            }

            var heliosList = new List<Ncts5DeclaredTransitOfficeHeliosDto>();
            foreach (var item in domainList)
            {
                // Each element keeps its position, and a null element becomes a null entry, so the
                // output count equals the input count.
                heliosList.Add(Ncts5DeclaredTransitOfficeHeliosDtoMapper.ToHeliosContract(item));
            }
            return heliosList;
        }

        public static List<ICtcDeclaredTransitOffice> ToDomain(this List<Ncts5DeclaredTransitOfficeHeliosDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // An empty DTO list gives null here too, so an empty list does not survive a round
            // trip through both mappers.
            if(publicDtoList == null || !publicDtoList.Any()) {
                return null;
            }

            var domainList = new List<ICtcDeclaredTransitOffice>();
            foreach (var item in publicDtoList)
            {
                domainList.Add(Ncts5DeclaredTransitOfficeHeliosDtoMapper.ToDomain(item, domainEntitiesProvider));
            }
            return domainList;
        }
    }
}
