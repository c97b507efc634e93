/*
 * Copies a transhipment's container indicator, identification type and number, and nationality
 * between the domain entity and its Helios DTO, one field each with no conversion or validation; a
 * null source gives null in either direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;

    public static class Ncts5ArrivalTranshipmentHeliosDtoMapper
    {
        public static Ncts5ArrivalTranshipmentHeliosDto ToHeliosContract(this ICtcArrivalTranshipment domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // No trimming or defaulting happens here; values reach the DTO exactly as the domain
            // holds them.
            return new Ncts5ArrivalTranshipmentHeliosDto
            {
                ContainerIndicator = domainObject.ContainerIndicator,
                IdentificationType = domainObject.IdentificationType,
                IdentificationNumber = domainObject.IdentificationNumber,
                Nationality = domainObject.Nationality
            };
        }

        public static ICtcArrivalTranshipment ToDomain(this Ncts5ArrivalTranshipmentHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // This mapper checks for null before asking the provider for an entity, unlike the
            // transport means mapper, so a null DTO causes no provider call.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcArrivalTranshipment>();

            domainObject.ContainerIndicator = publicDto.ContainerIndicator;
            domainObject.IdentificationType = publicDto.IdentificationType;
            domainObject.IdentificationNumber = publicDto.IdentificationNumber;
            domainObject.Nationality = publicDto.Nationality;

            return domainObject;
        }
    }
}
