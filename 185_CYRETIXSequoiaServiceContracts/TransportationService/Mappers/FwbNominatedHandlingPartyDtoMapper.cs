using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between <see cref="FwbNominatedHandlingPartyDto" /> and <see cref="IFwbNominatedHandlingParty" />.
	/// </summary>
	public static class FwbNominatedHandlingPartyDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbNominatedHandlingPartyDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbNominatedHandlingPartyDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbNominatedHandlingParty" /> object.</returns>
		public static IFwbNominatedHandlingParty ToDomain(this FwbNominatedHandlingPartyDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbNominatedHandlingParty domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbNominatedHandlingParty>(dto.FwbNominatedHandlingPartyId);

			domain.InjectFrom(dto);

			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbNominatedHandlingParty" /> object into its DTO object.
		/// </summary>
		/// <param name="domain"><see cref="IFwbNominatedHandlingParty" /> object.</param>
		/// <returns><see cref="FwbNominatedHandlingPartyDto" /> object.</returns>
		public static FwbNominatedHandlingPartyDto ToDto(this IFwbNominatedHandlingParty domain)
		{
			var dto = new FwbNominatedHandlingPartyDto();

			dto.InjectFrom(domain);

			dto.FwbNominatedHandlingPartyId = domain.Id;

			return dto;
		}
	}
}
