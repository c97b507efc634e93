/*
 * Converts CTC document entities to and from their DTOs, one object at a time or a whole list at a
 * time. The list methods loop over the input and call the single-object methods, so the null
 * handling of the two levels combines. A null or empty list becomes a new empty list, while a null
 * element inside a non-empty list becomes a null entry at the same position. Going to the domain,
 * each entity is created through the supplied provider rather than constructed directly.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers
{
    public static class CtcDocumentDtoListMapper
    {
        public static List<CtcDocumentDto> ToDto(this List<ICtcDocument> domainList)
        {
            // Returns a fresh empty list instead of null, so callers can enumerate the result
            // without a check.
            if (domainList == null || !domainList.Any()) return new List<CtcDocumentDto>();

            var dtoList = new List<CtcDocumentDto>();
            foreach (var domainObject in domainList)
            {
                dtoList.Add(domainObject.ToDto());
            }

            return dtoList;
        }

        public static List<ICtcDocument> ToDomain(this List<CtcDocumentDto> publicDtoList, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDtoList == null || !publicDtoList.Any()) return new List<ICtcDocument>();

            var domainList = new List<ICtcDocument>();
            foreach (var publicDto in publicDtoList)
            {
                domainList.Add(publicDto.ToDomain(domainEntitiesProvider));
            }

            return domainList;
        }
    }

    public static class CtcDocumentDtoMapper
    {

        public static CtcDocumentDto ToDto(this ICtcDocument domainObject)
        {
            if (domainObject == null) return null;

            return new CtcDocumentDto
            {
                SequenceNumber = domainObject.SequenceNumber,
                Type = domainObject.Type,
                ReferenceNumber = domainObject.ReferenceNumber
            };
        }

        public static ICtcDocument ToDomain(this CtcDocumentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            // The entity is requested without an id, so no identity is carried over from the DTO;
            // only the three plain fields are copied.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcDocument>();
            domain.SequenceNumber = publicDto.SequenceNumber;
            domain.Type = publicDto.Type;
            domain.ReferenceNumber = publicDto.ReferenceNumber;
            return domain;
        }
    }
}
