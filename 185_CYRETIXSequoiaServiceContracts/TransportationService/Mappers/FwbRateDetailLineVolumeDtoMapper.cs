using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between <see cref="FwbRateDetailLineVolumeDto" /> and <see cref="IFwbRateDetailLineVolume" />.
	/// </summary>
	public static class FwbRateDetailLineVolumeDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbRateDetailLineVolumeDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbRateDetailLineVolumeDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbRateDetailLineVolume" /> object.</returns>
		public static IFwbRateDetailLineVolume ToDomain(this FwbRateDetailLineVolumeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbRateDetailLineVolume domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineVolume>(dto.FwbRateDetailLineVolumeId);

			domain.InjectFrom(dto);

			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbRateDetailLineVolume" /> object into its DTO object.
		/// </summary>
		/// <param name="domain"><see cref="IFwbRateDetailLineVolume" /> object.</param>
		/// <returns><see cref="FwbRateDetailLineVolumeDto" /> object.</returns>
		public static FwbRateDetailLineVolumeDto ToDto(this IFwbRateDetailLineVolume domain)
		{
			var dto = new FwbRateDetailLineVolumeDto();

			dto.InjectFrom(domain);

			dto.FwbRateDetailLineVolumeId = domain.Id;

			return dto;
		}
	}
}
