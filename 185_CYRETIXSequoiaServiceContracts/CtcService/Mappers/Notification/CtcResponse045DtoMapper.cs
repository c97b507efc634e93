using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
	public static class CtcResponse045DtoMapper
	{
		public static CtcResponse045Dto ToDto(this ICtcResponse045 domainObject)
		{
		    if (null == domainObject)
		    {
		        return null;
		    }

			return new CtcResponse045Dto
			{
				MovementReferenceNumber = domainObject.MovementReferenceNumber,
				WriteOffUtc = domainObject.WriteOffUtc,
				DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
				TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
				HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToDto(),
				Guarantor = domainObject.Guarantor.ToDto()
			};
		}

		/// <summary>
		/// When publicDto is null, this returns null before the provider is used.
		/// </summary>
		public static ICtcResponse045 ToDomain(this CtcResponse045Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
		    if (null == publicDto)
		    {
		        return null;
		    }

			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse045>();

			domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
			// WriteOffUtc is passed through untouched; no time zone conversion happens here in
			// either direction.
			domainObject.WriteOffUtc = publicDto.WriteOffUtc;
			domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
			domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
			// The same provider is passed down, so the address and guarantor entities are created
			// the same way as the parent.
			domainObject.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
			domainObject.Guarantor = publicDto.Guarantor.ToDomain(domainEntitiesProvider);

			return domainObject;
		}
	}
}
