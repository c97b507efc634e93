/*
 * Copies a transit office's sequence number, reference number and estimated arrival between
 * ICtcDeclaredTransitOffice and its gateway DTO. The list mapper uses it for each element.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Mapping
{
    public static class Ncts5DeclaredTransitOfficeHeliosDtoMapper
    {
        public static Ncts5DeclaredTransitOfficeHeliosDto ToHeliosContract(this ICtcDeclaredTransitOffice domainObject)
        {
            // Outbound, null stays null.
            if (domainObject == null)
            {
                return null;
            }
            return new Ncts5DeclaredTransitOfficeHeliosDto
            {
                SequenceNumber     = domainObject.SequenceNumber,
                ReferenceNumber    = domainObject.ReferenceNumber,
                EstimatedArrival   = domainObject.EstimatedArrival
            };
        }

        public static ICtcDeclaredTransitOffice ToDomain(this Ncts5DeclaredTransitOfficeHeliosDto publicDto,
                                                         IDomainEntitiesProvider                  domainEntitiesProvider)
        {
            // The entity is created before the null check, so a null DTO returns a blank office
            // with its three fields left at their defaults, not null.
            var office = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaredTransitOffice>();

            if (publicDto == null)
            {
                return office;
            }

            office.SequenceNumber    = publicDto.SequenceNumber;
            office.ReferenceNumber   = publicDto.ReferenceNumber;
            // The estimated arrival is copied as given, with no time zone or format conversion.
            office.EstimatedArrival  = publicDto.EstimatedArrival;

            return office;
        }
    }
}
