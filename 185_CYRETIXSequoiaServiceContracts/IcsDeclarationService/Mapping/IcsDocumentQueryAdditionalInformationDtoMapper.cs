using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsDocumentQueryAdditionalInformationDtoMapper
    {
        public static IcsDocumentQueryAdditionalInformationDto ToDto(this IIcsDocumentQueryAdditionalInformation domainObject)
        {
            if (domainObject == null) return null;

            var icsDocumentQueryAdditionalInformationDto = new IcsDocumentQueryAdditionalInformationDto();
            icsDocumentQueryAdditionalInformationDto.RequestedInformation = domainObject.RequestedInformation;
            icsDocumentQueryAdditionalInformationDto.QueryAdditionalInformation = domainObject.QueryAdditionalInformation;
            icsDocumentQueryAdditionalInformationDto.ResponseCode = domainObject.ResponseCode;
            icsDocumentQueryAdditionalInformationDto.UserAdditionalText = domainObject.UserAdditionalText;
            icsDocumentQueryAdditionalInformationDto.FileName = domainObject.FileName;
            // A null identifier is set to null here rather than passed to ToDto, so this line does
            // not depend on how that overload treats a null receiver.
            icsDocumentQueryAdditionalInformationDto.DocumentIdentifier = domainObject.DocumentIdentifier == null ? null : domainObject.DocumentIdentifier.ToDto();
            return icsDocumentQueryAdditionalInformationDto;
        }

        public static IIcsDocumentQueryAdditionalInformation ToDomain(this IcsDocumentQueryAdditionalInformationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            var icsDocumentQueryAdditionalInformationDomain = domainEntitiesProvider.CreateSequoiaEntity<IIcsDocumentQueryAdditionalInformation>();
            icsDocumentQueryAdditionalInformationDomain.RequestedInformation = publicDto.RequestedInformation;
            icsDocumentQueryAdditionalInformationDomain.QueryAdditionalInformation = publicDto.QueryAdditionalInformation;
            icsDocumentQueryAdditionalInformationDomain.ResponseCode = publicDto.ResponseCode;
            icsDocumentQueryAdditionalInformationDomain.UserAdditionalText = publicDto.UserAdditionalText;
            icsDocumentQueryAdditionalInformationDomain.FileName = publicDto.FileName;
            // The same guard applies in the reverse direction, and the provider is used for the
            // identifier only when one exists.
            icsDocumentQueryAdditionalInformationDomain.DocumentIdentifier = publicDto.DocumentIdentifier == null ? null : publicDto.DocumentIdentifier.ToDomain(domainEntitiesProvider);
            return icsDocumentQueryAdditionalInformationDomain;
        }
    }
}
