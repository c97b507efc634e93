using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between <see cref="FwbRateDetailLineDataDto" /> and <see cref="IFwbRateDetailLineData" />.
	/// </summary>
	public static class FwbRateDetailLineDataDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbRateDetailLineDataDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbRateDetailLineDataDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbRateDetailLineData" /> object.</returns>
		public static IFwbRateDetailLineData ToDomain(this FwbRateDetailLineDataDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbRateDetailLineData domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineData>(dto.FwbRateDetailLineDataId);

			domain.InjectFrom(dto);

			if (dto.FwbRateDetailLineRateDetail != null)
			{
				domain.FwbRateDetailLineRateDetail = dto.FwbRateDetailLineRateDetail.ToDomain(domainEntitiesProvider);
			}

			if (dto.FwbRateDetailLineRateDescriptionDetail != null)
			{
				domain.FwbRateDetailLineRateDescriptionDetail = dto.FwbRateDetailLineRateDescriptionDetail.ToDomain(domainEntitiesProvider);
			}

			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbRateDetailLineData" /> object into its DTO object.
		/// </summary>
		/// <param name="domain"><see cref="IFwbRateDetailLineData" /> object.</param>
		/// <returns><see cref="FwbRateDetailLineDataDto" /> object.</returns>
		public static FwbRateDetailLineDataDto ToDto(this IFwbRateDetailLineData domain)
		{
			var dto = new FwbRateDetailLineDataDto();

			dto.InjectFrom(domain);

			dto.FwbRateDetailLineDataId = domain.Id;

			if (domain.FwbRateDetailLineRateDetail != null)
			{
				dto.FwbRateDetailLineRateDetail = domain.FwbRateDetailLineRateDetail.ToDto();
			}
			if (domain.FwbRateDetailLineRateDescriptionDetail != null)
			{
				dto.FwbRateDetailLineRateDescriptionDetail = domain.FwbRateDetailLineRateDescriptionDetail.ToDto();
			}

			return dto;
		}
	}
}
