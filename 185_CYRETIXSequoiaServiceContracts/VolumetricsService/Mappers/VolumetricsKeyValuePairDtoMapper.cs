/*
 * Converts volumetrics key/value pairs between the DTO and the domain entity with ValueInjecter,
 * which copies properties whose names and types match.
 */
namespace CYRETIX.Sequoia.Service.Contracts.VolumetricsService.Mappers
{
	using CYRETIX.Sequoia.Common.Domain.Entities.Volumetrics;
	using CYRETIX.Sequoia.Common.Domain.Factories;
	using CYRETIX.Sequoia.Service.Contracts.VolumetricsService.Dto;
	using Omu.ValueInjecter;

	public static class VolumetricsKeyValuePairDtoMapper
	{
		public static IVolumetricsKeyValuePair ToDomain(this VolumetricsKeyValuePairDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// IVolumetricsKeyValuePair is an interface, so the entity comes from the provider and
			// is then filled from the DTO.
			var result = domainEntitiesProvider.CreateSequoiaEntity<IVolumetricsKeyValuePair>();
			result.InjectFrom(dto);
			return result;
		}

		public static VolumetricsKeyValuePairDto ToDto(this IVolumetricsKeyValuePair domain)
		{
			var result = new VolumetricsKeyValuePairDto();
			result.InjectFrom(domain);
			return result;
		}
	}
}
