namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
	using Omu.ValueInjecter;
	
	public static class CdsAccountRelationshipDtoMapper
	{
		public static ICdsAccountRelationship ToDomain(this CdsAccountRelationshipDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The provider creates the entity already keyed by the DTO id, so InjectFrom runs
			// afterwards only to fill in the other properties.
			var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsAccountRelationship>(dto.CdsAccountRelationshipId);
			domain.InjectFrom(dto);
			
			// The DTO party type differs from the domain party type, so the name-and-type copy
			// does not carry it over and it is converted separately. When a party is null, the
			// entity keeps whatever value the factory and the injection gave it.
			if (dto.Customer != null)
			{
				domain.Customer = dto.Customer.ToDomain(domainEntitiesProvider);
			}
			
			if (dto.Exporter != null)
			{
				domain.Exporter = dto.Exporter.ToDomain(domainEntitiesProvider);
			}
			
			if (dto.Importer != null)
			{
				domain.Importer = dto.Importer.ToDomain(domainEntitiesProvider);
			}
			
			if (dto.Seller != null)
			{
				domain.Seller = dto.Seller.ToDomain(domainEntitiesProvider);
			}
			
			if (dto.Buyer != null)
			{
				domain.Buyer = dto.Buyer.ToDomain(domainEntitiesProvider);
			}
			
						return domain;
		}

		public static CdsAccountRelationshipDto ToDto(this ICdsAccountRelationship domain)
		{
			var dto = new CdsAccountRelationshipDto();
			dto.InjectFrom(domain);
			// The key has a different name on each side, so it is copied explicitly: an entity
			// with Id 7 gives CdsAccountRelationshipId 7.
			dto.CdsAccountRelationshipId = domain.Id;


			if (domain.Customer != null)
			{
				dto.Customer = domain.Customer.ToDto();
			}
			
			if (domain.Exporter != null)
			{
				dto.Exporter = domain.Exporter.ToDto();
			}
			
			if (domain.Importer != null)
			{
				dto.Importer = domain.Importer.ToDto();
			}
			
			if (domain.Seller != null)
			{
				dto.Seller = domain.Seller.ToDto();
			}
			
			if (domain.Buyer != null)
			{
				dto.Buyer = domain.Buyer.ToDto();
			}
			
						return dto;
		}
	}
}
