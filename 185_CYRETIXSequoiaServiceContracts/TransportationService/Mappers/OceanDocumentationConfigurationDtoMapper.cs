using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

 namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	/// Provides extension methods to map between <see cref="OceanDocumentationConfigurationDto"/> and <see cref="IOceanDocumentationConfiguration"/>.
	/// </summary>
	public static class OceanDocumentationConfigurationDtoMapper
	{
		/// <summary>
		/// Converts a <see cref="OceanDocumentationConfigurationDto"/> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="OceanDocumentationConfigurationDto"/> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IOceanDocumentationConfiguration"/> object.</returns>
		public static IOceanDocumentationConfiguration ToDomain(this OceanDocumentationConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IOceanDocumentationConfiguration domain = domainEntitiesProvider.CreateSequoiaEntity<IOceanDocumentationConfiguration>();

			domain.InjectFrom(dto);

			return domain;
		}

		/// <summary>
		/// Converts a <see cref="IOceanDocumentationConfiguration"/> object into its DTO object.
		/// </summary>
		/// <param name="domain"><see cref="IOceanDocumentationConfiguration"/> object.</param>
		/// <returns><see cref="OceanDocumentationConfigurationDto"/> object.</returns>
		public static OceanDocumentationConfigurationDto ToDto(this IOceanDocumentationConfiguration domain)
		{
			var dto = new OceanDocumentationConfigurationDto();

			dto.InjectFrom(domain);

			return dto;
		}
	}
}
