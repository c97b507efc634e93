using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between <see cref="FwbRateDetailLineRateDetailDto" /> and <see cref="IFwbRateDetailLineRateDetail" />.
	/// </summary>
	public static class FwbRateDetailLineRateDetailDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbRateDetailLineRateDetailDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbRateDetailLineRateDetailDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbRateDetailLineRateDetail" /> object.</returns>
		public static IFwbRateDetailLineRateDetail ToDomain(this FwbRateDetailLineRateDetailDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbRateDetailLineRateDetail domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineRateDetail>(dto.FwbRateDetailLineRateDetailId);

			domain.InjectFrom(dto);

			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbRateDetailLineRateDetail" /> object into its DTO object.
		/// </summary>
		/// <param name="domain"><see cref="IFwbRateDetailLineRateDetail" /> object.</param>
		/// <returns><see cref="FwbRateDetailLineRateDetailDto" /> object.</returns>
		public static FwbRateDetailLineRateDetailDto ToDto(this IFwbRateDetailLineRateDetail domain)
		{
			var dto = new FwbRateDetailLineRateDetailDto();

			dto.InjectFrom(domain);

			dto.FwbRateDetailLineRateDetailId = domain.Id;

			return dto;
		}
	}
}
