/*
 * Maps one seal, meaning its sequence number and identification number, between the ICtcSeal
 * domain entity and Ncts5SealHeliosDto; null maps to null in both directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks;

    public static class Ncts5SealHeliosDtoMapper
    {
        public static Ncts5SealHeliosDto ToHeliosContract(this ICtcSeal domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            // The DTO is a new object, so later assignments to its properties do not reach the
            // domain entity.
            return new Ncts5SealHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                IdentificationNumber = domainObject.IdentificationNumber
            };
        }

        public static ICtcSeal ToDomain(this Ncts5SealHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The provider supplies the entity instance, and both fields are then set on it before
            // it is returned.
            ICtcSeal domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcSeal>();

            domainObject.SequenceNumber = publicDto.SequenceNumber;
            domainObject.IdentificationNumber = publicDto.IdentificationNumber;

            return domainObject;
        }
    }
}
