using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
	public static class Ncts5Response035HeliosDtoMapper
	{
		public static Ncts5Response035HeliosDto ToHeliosContract( this ICtcResponse035 domainObject )
		{
			// A null source gives a null result, not an empty DTO, so callers mapping an optional
			// message must expect null.
			if ( domainObject == null )
			{
				return null;
			}

			// Values such as AcceptanceDateUtc are copied as they are, with no time zone
			// conversion. The nested members are mapped through extension methods, so a null
			// nested value is passed to its mapper rather than failing at this call site.
			return new Ncts5Response035HeliosDto
			{
				MovementReferenceNumber = domainObject.MovementReferenceNumber,
				AcceptanceDateUtc = domainObject.AcceptanceDateUtc,
				RecoveryNotificationUtc = domainObject.RecoveryNotificationUtc,
				RecoveryNotification = domainObject.RecoveryNotification,
				AmountClaimed = domainObject.AmountClaimed,
				Currency = domainObject.Currency,
				DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
				DepartureRecoveryCustomsOffice = domainObject.DepartureRecoveryCustomsOffice,
				TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
				HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract(),
				Guarantor = domainObject.Guarantor.ToHeliosContract(),
			};
		}

		public static ICtcResponse035 ToDomain( this Ncts5Response035HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			// This check runs before domainEntitiesProvider is touched, so a null DTO returns null
			// even with a null provider, while a non-null DTO with a null provider throws at the
			// factory call.
			if ( publicDto == null )
			{
				return null;
			}

			var seqEntity = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse035>();
			seqEntity.MovementReferenceNumber = publicDto.MovementReferenceNumber;
			seqEntity.AcceptanceDateUtc = publicDto.AcceptanceDateUtc;
			seqEntity.RecoveryNotificationUtc = publicDto.RecoveryNotificationUtc;
			seqEntity.RecoveryNotification = publicDto.RecoveryNotification;
			seqEntity.AmountClaimed = publicDto.AmountClaimed;
			seqEntity.Currency = publicDto.Currency;
			seqEntity.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
			seqEntity.DepartureRecoveryCustomsOffice = publicDto.DepartureRecoveryCustomsOffice;
			seqEntity.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
			seqEntity.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain( domainEntitiesProvider );
			seqEntity.Guarantor = publicDto.Guarantor.ToDomain( domainEntitiesProvider );
			return seqEntity;
		}
	}
}
