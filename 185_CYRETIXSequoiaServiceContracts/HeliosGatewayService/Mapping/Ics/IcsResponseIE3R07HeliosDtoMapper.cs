using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    public static class IcsResponseIE3R07HeliosDtoMapper
    {
        /// <summary>
        /// Converts a public dto message entry final location response IE3R07
        /// object to a domain message entry final location response IE3R07
        /// object to be used by the declaration business layer
        /// <param name="publicDto">The public dto IE3R07 object</param>
        /// <param name="domainEntitiesProvider">The domain entities provider needed to create the domain entity</param>
        /// <returns>The domain IE3R07 object</returns>
        /// </summary>
        public static IIcsResponseIE3R07 ToDomain(this IcsResponseIE3R07HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3R07>();
            domainObject.CompletionDateAndTime = publicDto.CompletionDateAndTime;

            return domainObject;
        }
    }
}
