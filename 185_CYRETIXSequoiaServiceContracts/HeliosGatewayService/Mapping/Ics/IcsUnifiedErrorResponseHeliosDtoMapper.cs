using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    public static class IcsUnifiedErrorResponseHeliosDtoMapper
    {
        /// <summary>
        /// Converts a public dto unified error response object to a domain
        /// unified error response object to be used by the declaration business layer
        /// <param name="publicDto">The public dto unified error response object</param>
        /// <param name="domainEntitiesProvider">The domain entities provider needed to create the domain entity</param>
        /// <returns>The domain <see cref="IIcsUnifiedErrorResponse"/></returns>
        /// </summary>
        public static IIcsUnifiedErrorResponse ToDomain(this IcsUnifiedErrorResponseHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsUnifiedErrorResponse>();
            domainObject.NotificationDate = publicDto.NotificationDate;
            domainObject.Country = publicDto.Country;
            domainObject.RepresentativeIdentification = publicDto.RepresentativeIdentification;
            domainObject.TransportDocument = publicDto.TransportDocument.ToDomain(domainEntitiesProvider);
            domainObject.DeclarantIdentification = publicDto.DeclarantIdentification;
            domainObject.CustomsOfficeOfFirstEntryReferenceNumber = publicDto.CustomsOfficeOfFirstEntryReferenceNumber;
            domainObject.FunctionalErrors = publicDto.FunctionalErrors.ToDomain(domainEntitiesProvider);
            return domainObject;
        }
    }
}
