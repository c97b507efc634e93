/*
 * Maps a seal between the domain IIcsSeal and IcsSealHeliosDto in both directions. Identifier is
 * the only value carried either way, so any other data on either side is not transferred. Null
 * input returns null.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    /// <summary>
    /// Provides 'Tranport Equipment Seal Type' requests to Sequoia mapping.
    /// </summary>
    public static class IcsSealHeliosDtoMapper
    {
        public static IcsSealHeliosDto ToHeliosContract(this IIcsSeal domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var heliosDto = new IcsSealHeliosDto();
            
            heliosDto.Identifier = domainObject.Identifier;

            return heliosDto;
        }

        public static IIcsSeal ToDomain(this IcsSealHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // Only Identifier is set on the entity taken from the provider; any other state it has
            // is whatever the provider supplied.
            var domainIE3P04 = domainEntitiesProvider.CreateSequoiaEntity<IIcsSeal>();
            domainIE3P04.Identifier = publicDto.Identifier;

            return domainIE3P04;
        }
    }
}
