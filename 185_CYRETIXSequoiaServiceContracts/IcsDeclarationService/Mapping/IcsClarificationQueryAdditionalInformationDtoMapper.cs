using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsClarificationQueryAdditionalInformationDtoMapper
    {
        public static IcsClarificationQueryAdditionalInformationDto ToDto(this IIcsClarificationQueryAdditionalInformation domainObject)
        {
            // A null domain item maps to a null DTO, which lets the clarification-query mapper
            // convert lists that hold null entries.
            if (domainObject == null) return null;

            var icsClarificationQueryAdditionalInformationDto = new IcsClarificationQueryAdditionalInformationDto();
            icsClarificationQueryAdditionalInformationDto.RequestedInformation = domainObject.RequestedInformation;
            icsClarificationQueryAdditionalInformationDto.QueryAdditionalInformation = domainObject.QueryAdditionalInformation;
            icsClarificationQueryAdditionalInformationDto.ResponseCode = domainObject.ResponseCode;
            icsClarificationQueryAdditionalInformationDto.UserAdditionalText = domainObject.UserAdditionalText;
            return icsClarificationQueryAdditionalInformationDto;
        }

        public static IIcsClarificationQueryAdditionalInformation ToDomain(this IcsClarificationQueryAdditionalInformationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            // The instance comes from the provider rather than from new, so a provider must be
            // passed whenever the DTO is not null.
            var icsClarificationQueryAdditionalInformationDomain = domainEntitiesProvider.CreateSequoiaEntity<IIcsClarificationQueryAdditionalInformation>();
            icsClarificationQueryAdditionalInformationDomain.RequestedInformation = publicDto.RequestedInformation;
            icsClarificationQueryAdditionalInformationDomain.QueryAdditionalInformation = publicDto.QueryAdditionalInformation;
            icsClarificationQueryAdditionalInformationDomain.ResponseCode = publicDto.ResponseCode;
            icsClarificationQueryAdditionalInformationDomain.UserAdditionalText = publicDto.UserAdditionalText;
            return icsClarificationQueryAdditionalInformationDomain;
        }
    }
}
