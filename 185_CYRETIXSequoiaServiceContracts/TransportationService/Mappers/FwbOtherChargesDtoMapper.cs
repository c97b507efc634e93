using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between <see cref="FwbOtherChargeDto" /> and <see cref="IFwbOtherCharge" />.
	/// </summary>
	public static class FwbOtherChargesDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbOtherChargeDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbOtherChargeDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbOtherCharge" /> object.</returns>
		public static IFwbOtherCharge ToDomain(this FwbOtherChargeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbOtherCharge domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbOtherCharge>(dto.FwbOtherChargesId);

			domain.InjectFrom(dto);

			if (dto.OtherChargeItems != null)
			{
				foreach (FwbOtherChargeItemDto item in dto.OtherChargeItems)
				{
					domain.OtherChargeItems.Add(item.ToDomain(domainEntitiesProvider));
				}
			}

			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbOtherCharge" /> object into its DTO object.
		/// </summary>
		/// <param name="domain"><see cref="IFwbOtherCharge" /> object.</param>
		/// <returns><see cref="FwbOtherChargeDto" /> object.</returns>
		public static FwbOtherChargeDto ToDto(this IFwbOtherCharge domain)
		{
			var dto = new FwbOtherChargeDto();

			dto.InjectFrom(domain);

			dto.FwbOtherChargesId = domain.Id;

			if (domain.OtherChargeItems != null &&
				domain.OtherChargeItems.Any())
			{
				foreach (IFwbOtherChargeItem item in domain.OtherChargeItems)
				{
					dto.OtherChargeItems.Add(item.ToDto());
				}
			}

			return dto;
		}
	}
}
