using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
	public static class Ncts5Response045HeliosDtoMapper
	{
		public static Ncts5Response045HeliosDto ToHeliosContract( this ICtcResponse045 domainObject )
		{
			// A null source maps to null instead of an empty DTO.
			if ( domainObject == null )
			{
				return null;
			}

			return new Ncts5Response045HeliosDto
			{
				MovementReferenceNumber = domainObject.MovementReferenceNumber,
				WriteOffUtc = domainObject.WriteOffUtc,
				DepartureCustomsOffice = domainObject.DepartureCustomsOffice,
				TirHolderIdentificationNumber = domainObject.TirHolderIdentificationNumber,
				HolderOfTheTransitProcedureAddress = domainObject.HolderOfTheTransitProcedureAddress.ToHeliosContract(),
				Guarantor = domainObject.Guarantor.ToHeliosContract(),
			};
		}

		public static ICtcResponse045 ToDomain( this Ncts5Response045HeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			// The check comes before the provider is used, so a null DTO with a null provider
			// still returns null.
			if ( publicDto == null )
			{
				return null;
			}

			// The entity is made by the provider because only its interface is known here.
			var seqEntity = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse045>();
			seqEntity.MovementReferenceNumber = publicDto.MovementReferenceNumber;
			seqEntity.WriteOffUtc = publicDto.WriteOffUtc;
			seqEntity.DepartureCustomsOffice = publicDto.DepartureCustomsOffice;
			seqEntity.TirHolderIdentificationNumber = publicDto.TirHolderIdentificationNumber;
			// The nested holder address and guarantor are built with the same provider as their
			// parent.
			seqEntity.HolderOfTheTransitProcedureAddress = publicDto.HolderOfTheTransitProcedureAddress.ToDomain( domainEntitiesProvider );
			seqEntity.Guarantor = publicDto.Guarantor.ToDomain( domainEntitiesProvider );
			return seqEntity;
		}
	}
}
