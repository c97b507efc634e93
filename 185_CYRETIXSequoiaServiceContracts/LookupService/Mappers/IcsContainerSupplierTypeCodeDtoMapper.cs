namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class IcsContainerSupplierTypeCodeDtoMapper
    {
        public static IIcsContainerSupplierTypeCodeLookup ToDomain(this IcsContainerSupplierTypeCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // IcsContainerSupplierTypeCodeLookupId is handed in at creation rather than assigned
            // afterwards, and ToDto fills the same property from domain.Id. A null dto throws
            // NullReferenceException at this access.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsContainerSupplierTypeCodeLookup>(dto.IcsContainerSupplierTypeCodeLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static IcsContainerSupplierTypeCodeLookupDto ToDto(this IIcsContainerSupplierTypeCodeLookup domain)
        {
            return new IcsContainerSupplierTypeCodeLookupDto
            {
                IcsContainerSupplierTypeCodeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
