/*
 * Maps one seal between ICtcSeal and Ncts5SealHeliosDto by copying its sequence number and
 * identification number unchanged. Null in either direction gives null.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5SealHeliosDtoMapper
    {
        public static Ncts5SealHeliosDto ToHeliosContract(this ICtcSeal domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5SealHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                IdentificationNumber = domainObject.IdentificationNumber,
            };
        }

        public static ICtcSeal ToDomain(this Ncts5SealHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from the provider because the target is an interface. Only the two
            // shown properties are set, and any other property keeps the value the provider
            // created it with.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcSeal>();

            result.SequenceNumber = publicDto.SequenceNumber;
            result.IdentificationNumber = publicDto.IdentificationNumber;
            
            return result;
        }
    }
}
