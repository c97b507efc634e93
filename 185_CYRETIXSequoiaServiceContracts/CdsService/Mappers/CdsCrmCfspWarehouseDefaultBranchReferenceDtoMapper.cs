/*
 * Converts a warehouse default branch reference between its DTO and domain entity in both
 * directions. ValueInjecter copies the properties that share a name. The id is handled by hand
 * because the two id properties have different names, and the customer is converted through its
 * own mapper instead of being copied as it is.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using Common.Domain.Entities.Cds;
    using Common.Domain.Factories;
    using Dto;
    using LookupService.Mappers;
    using Omu.ValueInjecter;

    /// <summary>
    /// A mapper class to convert a CdsCrmCfspWarehouseDefaultBranchReferenceDto object to an ICdsCrmCfspWarehouseDefaultBranchReference object and vice versa.
    /// </summary>
    public static class CdsCrmCfspWarehouseDefaultBranchReferenceDtoMapper
    {
        public static ICdsCrmCfspWarehouseDefaultBranchReference ToDomain(
            this CdsCrmCfspWarehouseDefaultBranchReferenceDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity with the DTO's id here, because InjectFrom matches
            // properties by name and would not carry this id over.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsCrmCfspWarehouseDefaultBranchReference>(dto.CdsCrmCfspWarehouseDefaultBranchReferenceId);
  
            domain.InjectFrom(dto);

            // A null customer is skipped, which leaves whatever Customer the new entity already
            // has.
            if (dto.Customer != null)
            {
                domain.Customer = dto.Customer.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static CdsCrmCfspWarehouseDefaultBranchReferenceDto ToDto(this ICdsCrmCfspWarehouseDefaultBranchReference domain)
        {
            var dto =  new CdsCrmCfspWarehouseDefaultBranchReferenceDto();
            dto.InjectFrom(domain);
            // Without this line the DTO id would stay unset, since Id and the DTO's id property
            // have different names.
            dto.CdsCrmCfspWarehouseDefaultBranchReferenceId = domain.Id;

            if (domain.Customer != null)
            {
                dto.Customer = domain.Customer.ToDto();
            }

            return dto;
        }
    }
}
