using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
	public static class CtcResponse056DtoMapper
	{
		public static CtcResponse056Dto ToDto(this ICtcResponse056 domainObject)
		{
		    if (null == domainObject)
		    {
		        return null;
		    }

			// RejectionCode and RejectionReason are copied side by side; the reason is not derived
			// from the code.
			return new CtcResponse056Dto
			{
				MovementReferenceNumber = domainObject.MovementReferenceNumber,
				LocalReferenceNumber = domainObject.LocalReferenceNumber,
				RejectionType = domainObject.RejectionType,
				RejectionUtc = domainObject.RejectionUtc,
				RejectionCode = domainObject.RejectionCode,
				RejectionReason = domainObject.RejectionReason,
				DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
				TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
				HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToDto(),
				RepresentativeIdentificationNumber = domainObject.RepresentativeIdentificationNumber,
				RepresentativeStatus = domainObject.RepresentativeStatus,
				Errors = domainObject.Errors.ToDto()
			};
		}

		/// <summary>
		/// A null publicDto returns null without using the provider. Otherwise one entity is
		/// created and every property is then assigned on it.
		/// </summary>
		public static ICtcResponse056 ToDomain(this CtcResponse056Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
		    if (null == publicDto)
		    {
		        return null;
		    }

			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse056>();

			// MovementReferenceNumber and LocalReferenceNumber are both copied, with no check that
			// either is present, so a DTO carrying only one of them maps as it is.
			domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
			domainObject.LocalReferenceNumber = publicDto.LocalReferenceNumber;
			domainObject.RejectionType = publicDto.RejectionType;
			domainObject.RejectionUtc = publicDto.RejectionUtc;
			domainObject.RejectionCode = publicDto.RejectionCode;
			domainObject.RejectionReason = publicDto.RejectionReason;
			domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
			domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
			domainObject.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
			// The representative here is two scalar fields rather than a nested object, so no
			// representative mapper is called, unlike in the 051 response.
			domainObject.RepresentativeIdentificationNumber = publicDto.RepresentativeIdentificationNumber;
			domainObject.RepresentativeStatus = publicDto.RepresentativeStatus;
			// Errors is mapped last with the same provider. What a null Errors becomes is decided
			// by the mapper for its type.
			domainObject.Errors = publicDto.Errors.ToDomain(domainEntitiesProvider);

			return domainObject;
		}
	}
}
