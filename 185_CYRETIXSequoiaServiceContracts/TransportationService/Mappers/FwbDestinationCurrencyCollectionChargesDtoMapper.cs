using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between
	///     <see cref="FwbDestinationCurrencyCollectionChargesDto" />
	///     and
	///     <see cref="IFwbDestinationCurrencyCollectionCharges" />.
	/// </summary>
	public static class FwbDestinationCurrencyCollectionChargesDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbDestinationCurrencyCollectionChargesDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbDestinationCurrencyCollectionChargesDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbDestinationCurrencyCollectionCharges" /> object.</returns>
		public static IFwbDestinationCurrencyCollectionCharges ToDomain(this FwbDestinationCurrencyCollectionChargesDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbDestinationCurrencyCollectionCharges domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbDestinationCurrencyCollectionCharges>(dto.FwbDestinationCurrencyCollectionChargesId);

			domain.InjectFrom(dto);

			if (dto.DestinationCurrency != null)
			{
				domain.DestinationCurrency = dto.DestinationCurrency.ToDomain(domainEntitiesProvider);
			}

			return domain;
		}

		/// <summary>
		///     Converts a
		///     <see cref="IFwbDestinationCurrencyCollectionCharges" />
		///     object into its DTO object.
		/// </summary>
		/// <param name="domain">
		///     <see cref="IFwbDestinationCurrencyCollectionCharges" />
		///     object.
		/// </param>
		/// <returns>
		///     <see cref="FwbDestinationCurrencyCollectionChargesDto" />
		///     object.
		/// </returns>
		public static FwbDestinationCurrencyCollectionChargesDto ToDto(this IFwbDestinationCurrencyCollectionCharges domain)
		{
			var dto = new FwbDestinationCurrencyCollectionChargesDto();

			dto.InjectFrom(domain);

			dto.FwbDestinationCurrencyCollectionChargesId = domain.Id;

			if (domain.DestinationCurrency != null)
			{
				dto.DestinationCurrency = domain.DestinationCurrency.ToDto();
			}

			return dto;
		}
	}
}
