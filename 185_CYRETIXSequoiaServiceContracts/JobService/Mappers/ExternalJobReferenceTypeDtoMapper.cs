/*
 * Maps external job reference types between DTO and domain entity. The DTO names its key
 * JobReferenceTypeId while the entity uses Id, so a name-matching InjectFrom cannot carry it, and
 * both directions copy the key by hand after the injection.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Mappers
{
    public static class ExternalJobReferenceTypeDtoMapper
    {
        public static IExternalJobReferenceType ToDomain(this ExternalJobReferenceTypeDto externalJobReferenceTypeDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IExternalJobReferenceType externalJobReferenceType = domainEntitiesProvider.CreateSequoiaEntity<IExternalJobReferenceType>(externalJobReferenceTypeDto.JobReferenceTypeId);
            externalJobReferenceType.InjectFrom(externalJobReferenceTypeDto);
            // Set after InjectFrom so the key taken from JobReferenceTypeId is the final value,
            // even if the copy touched Id.
            externalJobReferenceType.Id = externalJobReferenceTypeDto.JobReferenceTypeId;

            return externalJobReferenceType;
        }

        public static ExternalJobReferenceTypeDto ToDto(this IExternalJobReferenceType externalJobReferenceType)
        {
            ExternalJobReferenceTypeDto dto = new ExternalJobReferenceTypeDto();
            dto.InjectFrom(externalJobReferenceType);
            // Set after InjectFrom, since the copy does not fill JobReferenceTypeId from Id.
            dto.JobReferenceTypeId = externalJobReferenceType.Id;
            return dto;
        }
    }
}
