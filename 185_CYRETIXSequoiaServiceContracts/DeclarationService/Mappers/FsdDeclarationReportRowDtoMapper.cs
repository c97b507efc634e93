/*
 * Maps an FSD declaration report row between its DTO and domain entity, with ValueInjecter copying
 * properties that match by name and type. The row's key is the DTO's SupplementaryDeclarationId:
 * it is passed to the factory, written to Id after the injection, and written back to
 * SupplementaryDeclarationId in ToDto.
 */
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;


namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class FsdDeclarationReportRowDtoMapper
	{
		public static IFsdDeclarationReportRow ToDomain(this FsdDeclarationReportRowDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var entity = domainEntitiesProvider.CreateSequoiaEntity<IFsdDeclarationReportRow>(dto.SupplementaryDeclarationId);
			entity.InjectFrom(dto);
			entity.Id = dto.SupplementaryDeclarationId;
			return entity;
		}

		public static FsdDeclarationReportRowDto ToDto(this IFsdDeclarationReportRow domain)
		{
			var dto = new FsdDeclarationReportRowDto();
			dto.InjectFrom(domain);
			dto.SupplementaryDeclarationId = domain.Id;
			return dto;
		}
	}
}
