using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Mappers
{
	/// <summary>
	/// Provides extension methods to map between <see cref="FwbSenderReferenceDataDto"/> and <see cref="IFwbSenderReferenceData"/>. 
	/// </summary>
	public static class FwbSenderReferenceDataDtoMapper
	{
		/// <summary>
		///     Converts a <see cref="FwbSenderReferenceDataDto" /> object into its domain object.
		/// </summary>
		/// <param name="dto"><see cref="FwbSenderReferenceDataDto" /> object.</param>
		/// <param name="domainEntitiesProvider"> Sequoia domain entities provider.</param>
		/// <returns><see cref="IFwbSenderReferenceData" /> object.</returns>
		public static IFwbSenderReferenceData ToDomain(this FwbSenderReferenceDataDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Create the entity.
			IFwbSenderReferenceData domain = domainEntitiesProvider.CreateSequoiaEntity<IFwbSenderReferenceData>(dto.FwbSenderReferenceDataId);

			domain.InjectFrom(dto);
			
			if (dto.OfficeLocation != null)
			{
				domain.OfficeLocation = dto.OfficeLocation.ToDomain(domainEntitiesProvider);
			}

			if (dto.ParticipantLocation != null)
			{
				domain.ParticipantLocation = dto.ParticipantLocation.ToDomain(domainEntitiesProvider);
			}
			return domain;
		}

		/// <summary>
		///     Converts a <see cref="IFwbSenderReferenceData" /> object into its DTO object.
		/// </summary>
		/// <param name="domainObject"><see cref="IFwbSenderReferenceData" /> object.</param>
		/// <returns><see cref="FwbSenderReferenceDataDto" /> object.</returns>
		public static FwbSenderReferenceDataDto ToDto(this IFwbSenderReferenceData domainObject)
		{
			var dto = new FwbSenderReferenceDataDto();

			dto.InjectFrom(domainObject);

			dto.FwbSenderReferenceDataId = domainObject.Id;

			if (domainObject.OfficeLocation != null)
			{
				dto.OfficeLocation = domainObject.OfficeLocation.ToDto();
			}
			if (domainObject.ParticipantLocation != null)
			{
				dto.ParticipantLocation = domainObject.ParticipantLocation.ToDto();
			}
			return dto;
		}
	}
}
