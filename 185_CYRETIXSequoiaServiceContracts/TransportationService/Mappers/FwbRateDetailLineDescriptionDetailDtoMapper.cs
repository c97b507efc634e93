using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between <see cref="FwbRateDetailLineDescriptionDetailDto" /> and <see cref="IFwbRateDetailLineDescriptionDetail" />.
	/// </summary>
	public static class FwbRateDetailLineDescriptionDetailDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbRateDetailLineDescriptionDetailDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbRateDetailLineDescriptionDetailDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbRateDetailLineDescriptionDetail" /> object.</returns>
		public static IFwbRateDetailLineDescriptionDetail ToDomain(this FwbRateDetailLineDescriptionDetailDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbRateDetailLineDescriptionDetail domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbRateDetailLineDescriptionDetail>(dto.FwbRateDetailLineDescriptionDetailId);

			domain.InjectFrom(dto);

			if (dto.RateDetailLineDimension != null)
			{
				domain.RateDetailLineDimension = dto.RateDetailLineDimension.ToDomain(domainEntitiesProvider);
			}

			if (dto.RateDetailLineVolume != null)
			{
				domain.RateDetailLineVolume = dto.RateDetailLineVolume.ToDomain(domainEntitiesProvider);
			}

			if (dto.RateDetailLineUldNumber != null)
			{
				domain.RateDetailLineUldNumber = dto.RateDetailLineUldNumber.ToDomain(domainEntitiesProvider);
			}

			if (dto.CountryOfOriginOfGoods != null)
			{
				domain.CountryOfOriginOfGoods = dto.CountryOfOriginOfGoods.ToDomain(domainEntitiesProvider);
			}

			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbRateDetailLineDescriptionDetail" /> object into its DTO object.
		/// </summary>
		/// <param name="domain"><see cref="IFwbRateDetailLineDescriptionDetail" /> object.</param>
		/// <returns><see cref="FwbRateDetailLineDescriptionDetailDto" /> object.</returns>
		public static FwbRateDetailLineDescriptionDetailDto ToDto(this IFwbRateDetailLineDescriptionDetail domain)
		{
			var dto = new FwbRateDetailLineDescriptionDetailDto();

			dto.InjectFrom(domain);

			dto.FwbRateDetailLineDescriptionDetailId = domain.Id;

			if (domain.RateDetailLineDimension != null)
			{
				dto.RateDetailLineDimension = domain.RateDetailLineDimension.ToDto();
			}
			if (domain.RateDetailLineVolume != null)
			{
				dto.RateDetailLineVolume = domain.RateDetailLineVolume.ToDto();
			}
			if (domain.RateDetailLineUldNumber != null)
			{
				dto.RateDetailLineUldNumber = domain.RateDetailLineUldNumber.ToDto();
			}
			if (domain.CountryOfOriginOfGoods != null)
			{
				dto.CountryOfOriginOfGoods = domain.CountryOfOriginOfGoods.ToDto();
			}

			return dto;
		}
	}
}
