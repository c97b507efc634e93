using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsResponseIE3Q02DtoMapper
    {
        public static IcsResponseIE3Q02Dto ToDto(this IIcsResponseIE3Q02 domainObject)
        {
            if (domainObject == null) return null;

            var icsResponseIE3Q02Dto = new IcsResponseIE3Q02Dto();
            icsResponseIE3Q02Dto.ResponsibleMemberState = domainObject.ResponsibleMemberState;
            icsResponseIE3Q02Dto.DocumentIssueDate = domainObject.DocumentIssueDate;
            // How a null or empty list is handled is decided in these list mappers, not here.
            // Changing a list's type means changing the matching mapper call in both methods.
            icsResponseIE3Q02Dto.AmendmentRequests = IcsResponseIE3Q02DtoAmendmentRequestDtoListMapper.ToDto(domainObject.AmendmentRequests);
            icsResponseIE3Q02Dto.ClarificationRequests = IcsResponseIE3Q02DtoClarificationRequestDtoListMapper.ToDto(domainObject.ClarificationRequests);
            icsResponseIE3Q02Dto.DocumentRequests = IcsResponseIE3Q02DtoDocumentRequestDtoListMapper.ToDto(domainObject.DocumentRequests);
            return icsResponseIE3Q02Dto;
        }

        public static IIcsResponseIE3Q02 ToDomain(this IcsResponseIE3Q02Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            var icsResponseIE3Q02Domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3Q02>();
            icsResponseIE3Q02Domain.ResponsibleMemberState = publicDto.ResponsibleMemberState;
            icsResponseIE3Q02Domain.DocumentIssueDate = publicDto.DocumentIssueDate;
            icsResponseIE3Q02Domain.AmendmentRequests = IcsResponseIE3Q02DtoAmendmentRequestDtoListMapper.ToDomain(publicDto.AmendmentRequests, domainEntitiesProvider);
            icsResponseIE3Q02Domain.ClarificationRequests = IcsResponseIE3Q02DtoClarificationRequestDtoListMapper.ToDomain(publicDto.ClarificationRequests, domainEntitiesProvider);
            icsResponseIE3Q02Domain.DocumentRequests = IcsResponseIE3Q02DtoDocumentRequestDtoListMapper.ToDomain(publicDto.DocumentRequests, domainEntitiesProvider);
            return icsResponseIE3Q02Domain;
        }
    }
}
