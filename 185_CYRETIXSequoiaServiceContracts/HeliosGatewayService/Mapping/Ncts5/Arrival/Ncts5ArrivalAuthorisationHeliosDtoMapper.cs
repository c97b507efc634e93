/*
 * Copies the three fields of one arrival authorisation between the domain entity and its Helios
 * DTO, in both directions, field for field with no conversion; null input gives null output either
 * way.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

    public static class Ncts5ArrivalAuthorisationHeliosDtoMapper
    {
        public static Ncts5ArrivalAuthorisationHeliosDto ToHeliosContract(this ICtcArrivalAuthorisation domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5ArrivalAuthorisationHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                Type = domainObject.Type,
                ReferenceNumber = domainObject.ReferenceNumber
            };
        }

        public static ICtcArrivalAuthorisation ToDomain(this Ncts5ArrivalAuthorisationHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from the provider rather than a constructor, so the caller must
            // pass a non-null provider; it is used only after the null DTO check, so a null DTO
            // never touches it.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcArrivalAuthorisation>();

            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.Type = publicDto.Type;
            domainObject.ReferenceNumber = publicDto.ReferenceNumber;

            return domainObject;
        }
    }
}
