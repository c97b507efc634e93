/*
 * Maps CDS tax details between the DTO and the domain entity. The entities provider creates the
 * entity under the DTO's Id, ValueInjecter copies same-named values, and the declaration
 * identifier is converted separately in each direction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
    using Events.Mappers;
    using Omu.ValueInjecter;

    public static class JobCostingCdsTaxDetailsDtoMapper
    {
        public static IJobCostingCdsTaxDetails ToDomain(this JobCostingCdsTaxDetailsDto dto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            var jobCostingCdsTaxDetails = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingCdsTaxDetails>(dto.Id);
            jobCostingCdsTaxDetails.InjectFrom(dto);

            // A null declaration identifier in the DTO leaves the entity's value untouched instead
            // of being converted.
            if (dto.DeclarationIdentifier != null)
                jobCostingCdsTaxDetails.DeclarationIdentifier = dto.DeclarationIdentifier.ToDomain(domainEntitiesProvider);

            return jobCostingCdsTaxDetails;
        }

        public static JobCostingCdsTaxDetailsDto ToDto(this IJobCostingCdsTaxDetails domain)
        {
            var jobCostingCdsTaxDetailsDto = new JobCostingCdsTaxDetailsDto();
            jobCostingCdsTaxDetailsDto.InjectFrom(domain);

            // Reassigned after injection so the DTO's Id is taken from the entity's Id.
            jobCostingCdsTaxDetailsDto.Id = domain.Id;

            jobCostingCdsTaxDetailsDto.DeclarationIdentifier = domain.DeclarationIdentifier.ToDto();

            return jobCostingCdsTaxDetailsDto;
        }
    }
}
