/*
 * Maps external job references between JobExternalReferenceDto and IExternalJobReference. The
 * DTO's key is JobReferenceId and the entity's is Id, which a name-matching copy cannot link, so
 * each direction sets the key by hand after InjectFrom.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.Mappers
{
    public static class JobExternalReferenceDtoMapper
    {
        public static IExternalJobReference ToDomain(this JobExternalReferenceDto jobExternalReferenceDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            IExternalJobReference externalJobReference = domainEntitiesProvider.CreateSequoiaEntity<IExternalJobReference>(jobExternalReferenceDto.JobReferenceId);
            externalJobReference.InjectFrom(jobExternalReferenceDto);
            // Set after InjectFrom so the DTO's JobReferenceId is the id that sticks.
            externalJobReference.Id = jobExternalReferenceDto.JobReferenceId;

            return externalJobReference;
        }

        public static JobExternalReferenceDto ToDto(this IExternalJobReference externalJobReference)
        {
            JobExternalReferenceDto dto = new JobExternalReferenceDto();            
            dto.InjectFrom(externalJobReference);
            // Set after InjectFrom, since the copy does not fill JobReferenceId from Id.
            dto.JobReferenceId = externalJobReference.Id;            
            return dto;
        }
    }
}
