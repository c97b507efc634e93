using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between <see cref="FwbRateDetailLineUldNumberDto" /> and <see cref="IFwbRateDetailLineUldNumber" />.
	/// </summary>
	public static class FwbRateDetailLineUldNumberDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbRateDetailLineUldNumberDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbRateDetailLineUldNumberDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbRateDetailLineUldNumber" /> object.</returns>
		public static IFwbRateDetailLineUldNumber ToDomain(this FwbRateDetailLineUldNumberDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbRateDetailLineUldNumber domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineUldNumber>(dto.FwbRateDetailLineUldNumberId);

			domain.InjectFrom(dto);

			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbRateDetailLineUldNumber" /> object into its DTO object.
		/// </summary>
		/// <param name="domain"><see cref="IFwbRateDetailLineUldNumber" /> object.</param>
		/// <returns><see cref="FwbRateDetailLineUldNumberDto" /> object.</returns>
		public static FwbRateDetailLineUldNumberDto ToDto(this IFwbRateDetailLineUldNumber domain)
		{
			var dto = new FwbRateDetailLineUldNumberDto();

			dto.InjectFrom(domain);

			dto.FwbRateDetailLineUldNumberId = domain.Id;

			return dto;
		}
	}
}
