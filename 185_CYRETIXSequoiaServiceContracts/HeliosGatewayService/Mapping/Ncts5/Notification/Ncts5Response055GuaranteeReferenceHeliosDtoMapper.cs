using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Notification
{
	public static class Ncts5Response055GuaranteeReferenceHeliosDtoMapper
	{
		public static Ncts5Response055GuaranteeReferenceHeliosDto ToHeliosContract( this ICtcResponse055GuaranteeReference domainObject )
		{
			// Returning null for null lets the list mapper keep a null element as a null entry.
			if ( domainObject == null )
			{
				return null;
			}

			return new Ncts5Response055GuaranteeReferenceHeliosDto
			{
				SequenceNumber = domainObject.SequenceNumber,
				ReferenceNumber = domainObject.ReferenceNumber,
				Code = domainObject.Code,
				Reason = domainObject.Reason,
			};
		}

		/// <summary>
		/// The provider parameter is needed here because this entity, unlike the DTO, cannot be
		/// built with new.
		/// </summary>
		public static ICtcResponse055GuaranteeReference ToDomain( this Ncts5Response055GuaranteeReferenceHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			if ( publicDto == null )
			{
				// This returns before the provider is touched, so a null DTO works even with a
				// null provider.
				return null;
			}

			var seqEntity = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse055GuaranteeReference>();
			// SequenceNumber is copied as given; no numbering is assigned or checked here.
			seqEntity.SequenceNumber = publicDto.SequenceNumber;
			seqEntity.ReferenceNumber = publicDto.ReferenceNumber;
			seqEntity.Code = publicDto.Code;
			seqEntity.Reason = publicDto.Reason;
			return seqEntity;
		}
	}
}
