/*
 * Copies an exit transit office's sequence number and reference number between
 * ICtcDeclaredExitTransitOffice and its gateway DTO; the list mapper calls it for each element.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Mapping
{
    public static class Ncts5DeclaredExitTransitOfficeHeliosDtoMapper
    {
        public static Ncts5DeclaredExitTransitOfficeHeliosDto ToHeliosContract(this ICtcDeclaredExitTransitOffice domainObject)
        {
            // Outbound, null gives null, so the DTO list keeps a null entry where the domain list
            // had one.
            if (domainObject == null)
            {
                return null;
            }
            return new Ncts5DeclaredExitTransitOfficeHeliosDto
            {
                SequenceNumber     = domainObject.SequenceNumber,
                ReferenceNumber    = domainObject.ReferenceNumber
            };
        }

        public static ICtcDeclaredExitTransitOffice ToDomain(this Ncts5DeclaredExitTransitOfficeHeliosDto publicDto,
                                                             IDomainEntitiesProvider                      domainEntitiesProvider)
        {
            // The entity is created before the null check, so a null DTO gives a blank office with
            // default sequence and reference values instead of null.
            var office = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaredExitTransitOffice>();

            if (publicDto == null)
            {
                return office;
            }

            office.SequenceNumber    = publicDto.SequenceNumber;
            office.ReferenceNumber   = publicDto.ReferenceNumber;

            return office;
        }
    }
}
