using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between <see cref="FwbOtherChargeItemDto" /> and <see cref="IFwbOtherChargeItem" />.
	/// </summary>
	public static class FwbOtherChargeItemDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbOtherChargeItemDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbOtherChargeItemDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbOtherChargeItem" /> object.</returns>
		public static IFwbOtherChargeItem ToDomain(this FwbOtherChargeItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbOtherChargeItem domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbOtherChargeItem>(dto.FwbOtherChargeItemId);

			domain.InjectFrom(dto);

			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbOtherChargeItem" /> object into its DTO object.
		/// </summary>
		/// <param name="domain"><see cref="IFwbOtherChargeItem" /> object.</param>
		/// <returns><see cref="FwbOtherChargeItemDto" /> object.</returns>
		public static FwbOtherChargeItemDto ToDto(this IFwbOtherChargeItem domain)
		{
			var dto = new FwbOtherChargeItemDto();

			dto.InjectFrom(domain);

			dto.FwbOtherChargeItemId = domain.Id;

			return dto;
		}
	}
}
