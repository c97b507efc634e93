using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	///     Provides extension methods to map between <see cref="FwbCustomsOriginDataDto" /> and <see cref="IFwbCustomsOriginData" />.
	/// </summary>
	public static class FwbCustomsOriginDataDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbCustomsOriginDataDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbCustomsOriginDataDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbCustomsOriginData" /> object.</returns>
		public static IFwbCustomsOriginData ToDomain(this FwbCustomsOriginDataDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbCustomsOriginData domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbCustomsOriginData>(dto.FwbCustomsOriginDataId);

			domain.InjectFrom(dto);

			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbCustomsOriginData" /> object into its DTO object.
		/// </summary>
		/// <param name="domainObject"><see cref="IFwbCustomsOriginData" /> object.</param> 
		/// <returns><see cref="FwbCustomsOriginDataDto" /> object.</returns>
		public static FwbCustomsOriginDataDto ToDto(this IFwbCustomsOriginData domainObject)
		{
			var dto = new FwbCustomsOriginDataDto();

			dto.InjectFrom(domainObject);

			dto.FwbCustomsOriginDataId = domainObject.Id;

			return dto;
		}
	}
}
