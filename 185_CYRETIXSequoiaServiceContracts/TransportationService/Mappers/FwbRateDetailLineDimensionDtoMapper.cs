using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between <see cref="FwbRateDetailLineDimensionDto" /> and <see cref="IFwbRateDetailLineDimension" />.
	/// </summary>
	public static class FwbRateDetailLineDimensionDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbRateDetailLineDimensionDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbRateDetailLineDimensionDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbRateDetailLineDimension" /> object.</returns>
		public static IFwbRateDetailLineDimension ToDomain(this FwbRateDetailLineDimensionDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbRateDetailLineDimension domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDimension>(dto.FwbRateDetailLineDimensionId);

			domain.InjectFrom(dto);

			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbRateDetailLineDimension" /> object into its DTO object.
		/// </summary>
		/// <param name="domain"><see cref="IFwbRateDetailLineDimension" /> object.</param>
		/// <returns><see cref="FwbRateDetailLineDimensionDto" /> object.</returns>
		public static FwbRateDetailLineDimensionDto ToDto(this IFwbRateDetailLineDimension domain)
		{
			var dto = new FwbRateDetailLineDimensionDto();

			dto.InjectFrom(domain);

			dto.FwbRateDetailLineDimensionId = domain.Id;

			return dto;
		}
	}
}
