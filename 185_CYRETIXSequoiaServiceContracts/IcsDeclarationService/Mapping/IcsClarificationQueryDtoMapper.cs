using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
using System.Collections.Generic;
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsClarificationQueryDtoMapper
    {
        public static IcsClarificationQueryDto ToDto(this IIcsClarificationQuery domainObject)
        {
            if (domainObject == null) return null;

            var icsClarificationQueryDto = new IcsClarificationQueryDto();
            icsClarificationQueryDto.Reference = domainObject.Reference;
            // A null list stays null on the target, while an empty list becomes a new empty list.
            // For example, three source items yield a new list of three converted items in the
            // same order. A null item becomes a null entry.
            if (domainObject.AdditionalInformation != null)
            {
                icsClarificationQueryDto.AdditionalInformation = new List<IcsClarificationQueryAdditionalInformationDto>();
                foreach (var item in domainObject.AdditionalInformation)
                {
                    icsClarificationQueryDto.AdditionalInformation.Add(item.ToDto());
                }
            }
            return icsClarificationQueryDto;
        }

        public static IIcsClarificationQuery ToDomain(this IcsClarificationQueryDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            var icsClarificationQueryDomain = domainEntitiesProvider.CreateSequoiaEntity<IIcsClarificationQuery>();
            icsClarificationQueryDomain.Reference = publicDto.Reference;
            if (publicDto.AdditionalInformation != null)
            {
                icsClarificationQueryDomain.AdditionalInformation = new List<IIcsClarificationQueryAdditionalInformation>();
                foreach (var item in publicDto.AdditionalInformation)
                {
                    icsClarificationQueryDomain.AdditionalInformation.Add(item.ToDomain(domainEntitiesProvider));
                }
            }
            return icsClarificationQueryDomain;
        }
    }
}
