using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between <see cref="FwbSalesIncentiveInformationDto" /> and <see cref="IFwbSalesIncentiveInformation" />.
	/// </summary>
	public static class FwbSalesIncentiveInformationDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbSalesIncentiveInformationDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbSalesIncentiveInformationDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbSalesIncentiveInformation" /> object.</returns>
		public static IFwbSalesIncentiveInformation ToDomain(this FwbSalesIncentiveInformationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbSalesIncentiveInformation domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbSalesIncentiveInformation>(dto.FwbSalesIncentiveInformationId);

			domain.InjectFrom(dto);

			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbSalesIncentiveInformation" /> object into its DTO object.
		/// </summary>
		/// <param name="domain"><see cref="IFwbSalesIncentiveInformation" /> object.</param>
		/// <returns><see cref="FwbSalesIncentiveInformationDto" /> object.</returns>
		public static FwbSalesIncentiveInformationDto ToDto(this IFwbSalesIncentiveInformation domain)
		{
			var dto = new FwbSalesIncentiveInformationDto();

			dto.InjectFrom(domain);

			dto.FwbSalesIncentiveInformationId = domain.Id;

			return dto;
		}
	}
}
