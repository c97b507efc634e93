using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between <see cref="FwbRateDetailDataDto" /> and <see cref="IFwbRateDetailData" />.
	/// </summary>
	public static class FwbRateDetailDataDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbRateDetailDataDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbRateDetailDataDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbRateDetailData" /> object.</returns>
		public static IFwbRateDetailData ToDomain(this FwbRateDetailDataDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbRateDetailData domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailData>(dto.FwbRateDetailDataId);

			domain.InjectFrom(dto);

			if (dto.RateDetailLines != null)
			{
				foreach (FwbRateDetailLineDataDto item in dto.RateDetailLines)
				{
					domain.RateDetailLines.Add(item.ToDomain(domainEntitiesProvider));
				}
			}

			if (dto.AdditionalRateDetailLineDescriptionDetail != null)
			{
				domain.AdditionalRateDetailLineDescriptionDetail = dto.AdditionalRateDetailLineDescriptionDetail.ToDomain(domainEntitiesProvider);
			}

			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbRateDetailData" /> object into its DTO object.
		/// </summary>
		/// <param name="domain"><see cref="IFwbRateDetailData" /> object.</param>
		/// <returns><see cref="FwbRateDetailDataDto" /> object.</returns>
		public static FwbRateDetailDataDto ToDto(this IFwbRateDetailData domain)
		{
			var dto = new FwbRateDetailDataDto();

			dto.InjectFrom(domain);

			dto.FwbRateDetailDataId = domain.Id;

			if (domain.RateDetailLines != null
				&& domain.RateDetailLines.Any())
			{
				foreach (IFwbRateDetailLineData item in domain.RateDetailLines)
				{
					dto.RateDetailLines.Add(item.ToDto());
				}
			}
			if (domain.AdditionalRateDetailLineDescriptionDetail != null)
			{
				dto.AdditionalRateDetailLineDescriptionDetail = domain.AdditionalRateDetailLineDescriptionDetail.ToDto();
			}

			return dto;
		}
	}
}
