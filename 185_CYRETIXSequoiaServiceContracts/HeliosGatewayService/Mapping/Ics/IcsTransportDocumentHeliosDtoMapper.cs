using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    public static class IcsTransportDocumentHeliosDtoMapper
    {
        /// <summary>
        /// Converts a public dto transport document object to a domain transport document
        /// object to be used by the declaration business layer
        /// <param name="publicHeliosDto">The public dto transport document object</param>
        /// <param name="domainEntitiesProvider">The domain entities provider needed to create the domain entity</param>
        /// <returns>The domain IE3N20 transport document object</returns>
        /// </summary>
        public static IIcsTransportDocument ToDomain(this IcsTransportDocumentHeliosDto publicHeliosDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicHeliosDto == null)
            {
                return null;
            }

            var ics2EssTransportDocumentDto = domainEntitiesProvider.CreateSequoiaEntity<IIcsTransportDocument>();
            ics2EssTransportDocumentDto.Type = publicHeliosDto.Type;
            ics2EssTransportDocumentDto.DocumentNumber = publicHeliosDto.DocumentNumber;
            return ics2EssTransportDocumentDto;
        }
    }
}
