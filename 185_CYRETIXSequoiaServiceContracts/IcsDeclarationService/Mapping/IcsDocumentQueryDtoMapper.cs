using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
using System.Collections.Generic;
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsDocumentQueryDtoMapper
    {
        public static IcsDocumentQueryDto ToDto(this IIcsDocumentQuery domainObject)
        {
            if (domainObject == null) return null;

            var icsDocumentQueryDto = new IcsDocumentQueryDto();
            icsDocumentQueryDto.Reference = domainObject.Reference;
            if (domainObject.AdditionalInformation != null)
            {
                icsDocumentQueryDto.AdditionalInformation = new List<IcsDocumentQueryAdditionalInformationDto>();
                foreach (var item in domainObject.AdditionalInformation)
                {
                    icsDocumentQueryDto.AdditionalInformation.Add(item.ToDto());
                }
            }
            return icsDocumentQueryDto;
        }

        public static IIcsDocumentQuery ToDomain(this IcsDocumentQueryDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            var icsDocumentQueryDomain = domainEntitiesProvider.CreateSequoiaEntity<IIcsDocumentQuery>();
            icsDocumentQueryDomain.Reference = publicDto.Reference;
            // A null list stays null and an empty list becomes a new empty list. Two DTO items
            // become two domain items in the same order, and a null item becomes a null entry.
            if (publicDto.AdditionalInformation != null)
            {
                icsDocumentQueryDomain.AdditionalInformation = new List<IIcsDocumentQueryAdditionalInformation>();
                foreach (var item in publicDto.AdditionalInformation)
                {
                    icsDocumentQueryDomain.AdditionalInformation.Add(item.ToDomain(domainEntitiesProvider));
                }
            }
            return icsDocumentQueryDomain;
        }
    }
}
