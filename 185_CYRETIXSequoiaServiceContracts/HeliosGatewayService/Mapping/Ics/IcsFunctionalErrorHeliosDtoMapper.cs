using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    public static class IcsFunctionalErrorHeliosDtoMapper
    {
        /// <summary>
        /// Converts a public dto functional error object to a domain
        /// functional error object to be used by the declaration business layer
        /// <param name="publicDto">The public dto functional error object</param>
        /// <param name="domainEntitiesProvider">The domain entities provider needed to create the domain entity</param>
        /// <returns>The domain <see cref="IIcsFunctionalError"/></returns>
        /// </summary>
        public static IIcsFunctionalError ToDomain(this IcsFunctionalErrorHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsFunctionalError>();
            domainObject.TechnicalErrorMessage = publicDto.TechnicalErrorMessage;
            domainObject.Description = publicDto.Description;
            domainObject.ValidationCode = publicDto.ValidationCode;
            domainObject.Pointer = publicDto.Pointer;
            domainObject.FriendlyFormattedError = publicDto.FriendlyFormattedError;

            return domainObject;
        }
    }
}
