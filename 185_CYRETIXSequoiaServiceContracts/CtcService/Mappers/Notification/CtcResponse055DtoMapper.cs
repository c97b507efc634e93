using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
	public static class CtcResponse055DtoMapper
	{
		public static CtcResponse055Dto ToDto(this ICtcResponse055 domainObject)
		{
		    if (null == domainObject)
		    {
		        return null;
		    }

			// If GuaranteeReference and InvalidGuaranteeReference are lists, the list mappers in
			// this folder handle them. Those mappers turn a null list into an empty one, so the
			// DTO then holds an empty list where the source had null.
			return new CtcResponse055Dto
			{
				MovementReferenceNumber = domainObject.MovementReferenceNumber,
				DeclarationAcceptanceUtc = domainObject.DeclarationAcceptanceUtc,
				DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
				TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
				HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToDto(),
				GuaranteeReference = domainObject.GuaranteeReference.ToDto(),
				InvalidGuaranteeReference = domainObject.InvalidGuaranteeReference.ToDto()
			};
		}

		/// <summary>
		/// A null publicDto returns null before the provider is used.
		/// </summary>
		public static ICtcResponse055 ToDomain(this CtcResponse055Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
		    if (null == publicDto)
		    {
		        return null;
		    }

			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse055>();

			domainObject.MovementReferenceNumber = publicDto.MovementReferenceNumber;
			domainObject.DeclarationAcceptanceUtc = publicDto.DeclarationAcceptanceUtc;
			domainObject.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
			domainObject.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
			domainObject.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain(domainEntitiesProvider);
			// The valid and invalid references are mapped separately and in the same order as in
			// ToDto. Their contents are not compared or merged.
			domainObject.GuaranteeReference = publicDto.GuaranteeReference.ToDomain(domainEntitiesProvider);
			domainObject.InvalidGuaranteeReference = publicDto.InvalidGuaranteeReference.ToDomain(domainEntitiesProvider);

			return domainObject;
		}
	}
}
