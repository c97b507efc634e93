using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
	public static class Ncts5Response055HeliosDtoMapper
	{
		public static Ncts5Response055HeliosDto ToHeliosContract( this ICtcResponse055 domainObject )
		{
			// A null source gives a null DTO instead of an empty one.
			if ( domainObject == null )
			{
				return null;
			}

			return new Ncts5Response055HeliosDto
			{
				MovementReferenceNumber = domainObject.MovementReferenceNumber,
				DeclarationAcceptanceUtc = domainObject.DeclarationAcceptanceUtc,
				DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
				TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
				HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract(),
				GuaranteeReference = domainObject.GuaranteeReference.ToHeliosContract(),
				InvalidGuaranteeReference = domainObject.InvalidGuaranteeReference.ToHeliosContract(),
			};
		}

		/// <summary>
		/// GuaranteeReference and InvalidGuaranteeReference are mapped separately, so they stay
		/// separate after conversion.
		/// </summary>
		public static ICtcResponse055 ToDomain( this Ncts5Response055HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			// The guard comes before the factory call, so a null DTO returns null even when the
			// provider is null.
			if ( publicDto == null )
			{
				return null;
			}

			// The entity must exist before the assignments below, since each one writes into it.
			var seqEntity = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse055>();
			seqEntity.MovementReferenceNumber = publicDto.MovementReferenceNumber;
			seqEntity.DeclarationAcceptanceUtc = publicDto.DeclarationAcceptanceUtc;
			seqEntity.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
			seqEntity.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
			seqEntity.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain( domainEntitiesProvider );
			// Both guarantee reference members are converted with the same provider. Whether an
			// empty collection becomes null depends on the mapper resolved for their type.
			seqEntity.GuaranteeReference = publicDto.GuaranteeReference.ToDomain( domainEntitiesProvider );
			seqEntity.InvalidGuaranteeReference = publicDto.InvalidGuaranteeReference.ToDomain( domainEntitiesProvider );
			return seqEntity;
		}
	}
}
