/*
 * Maps one supply chain actor between ICtcSupplyChainActor and Ncts5SupplyChainActorHeliosDto by
 * copying its sequence number, role and identification number as they are. Null input maps to null
 * either way.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Declaration;

    public static class Ncts5SupplyChainActorHeliosDtoMapper
    {
        /// <summary>
        /// No value is checked or converted, so a role or identification number the receiving side
        /// does not accept passes through unchanged.
        /// </summary>
        public static Ncts5SupplyChainActorHeliosDto ToHeliosContract(this ICtcSupplyChainActor domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5SupplyChainActorHeliosDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                Role = domainObject.Role,
                IdentificationNumber = domainObject.IdentificationNumber,
            };
        }

        public static ICtcSupplyChainActor ToDomain(this Ncts5SupplyChainActorHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The provider creates the interface-typed entity before the three values are assigned
            // to it. Anything else on the entity keeps the value the provider gave it.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICtcSupplyChainActor>();

            result.SequenceNumber = publicDto.SequenceNumber;
            result.Role = publicDto.Role;
            result.IdentificationNumber = publicDto.IdentificationNumber;

            return result;
        }
    }
}
