/*
 * Converts job association information between its DTO and its domain entity. The importer,
 * exporter and consignee are each converted through their own mappers, and the flat properties are
 * injected. The entity is keyed by the DTO's CdsDeclarationId instead of a dedicated id field, and
 * ToDto writes Id back into CdsDeclarationId.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using Omu.ValueInjecter;
	
	public static class JobAssociationInformationMapper
	{
		public static IJobAssociationInformation ToDomain(this JobAssociationInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The declaration id serves as this entity's key. A DTO with CdsDeclarationId 30
			// produces an entity with Id 30.
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IJobAssociationInformation>(dto.CdsDeclarationId);
			domain.InjectFrom(dto);
			
			// Each party is mapped only when present. A null party leaves the entity property as
			// it was after creation and injection.
			if (dto.Importer != null)
			{
				domain.Importer = dto.Importer.ToDomain(domainEntitiesProvider);
			}
			
			if (dto.Exporter != null)
			{
				domain.Exporter = dto.Exporter.ToDomain(domainEntitiesProvider);
			}
			
			if (dto.Consignee != null)
			{
				domain.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);
			}
			
						return domain;
		}

		public static JobAssociationInformationDto ToDto(this IJobAssociationInformation domain)
		{
			var dto = new JobAssociationInformationDto();
			dto.InjectFrom(domain);
			dto.CdsDeclarationId = domain.Id;


			if (domain.Importer != null)
			{
				dto.Importer = domain.Importer.ToDto();
			}
			
			if (domain.Exporter != null)
			{
				dto.Exporter = domain.Exporter.ToDto();
			}
			
			if (domain.Consignee != null)
			{
				dto.Consignee = domain.Consignee.ToDto();
			}
			
						return dto;
		}
	}
}
