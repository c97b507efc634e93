/*
 * Copies one 055 invalid guarantee reference between ICtcResponse055InvalidGuaranteeReference and
 * its DTO. The five fields are SequenceNumber, ReferenceNumber, InvalidReasonCode,
 * InvalidReasonText and InvalidCodeDescription. Null input gives null output in both directions.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
	public static class CtcResponse055InvalidGuaranteeReferenceDtoMapper
	{
		/// <summary>
		/// Returning null for a null element is what lets the list mapper keep null entries in
		/// place.
		/// </summary>
		public static CtcResponse055InvalidGuaranteeReferenceDto ToDto(this ICtcResponse055InvalidGuaranteeReference domainObject)
		{
		    if (null == domainObject)
		    {
		        return null;
		    }

			return new CtcResponse055InvalidGuaranteeReferenceDto
			{
				SequenceNumber = domainObject.SequenceNumber,
				ReferenceNumber = domainObject.ReferenceNumber,
				InvalidReasonCode = domainObject.InvalidReasonCode,
				InvalidReasonText = domainObject.InvalidReasonText,
				InvalidCodeDescription = domainObject.InvalidCodeDescription
			};
		}

		/// <summary>
		/// A null publicDto returns null before domainEntitiesProvider is used.
		/// </summary>
		public static ICtcResponse055InvalidGuaranteeReference ToDomain(this CtcResponse055InvalidGuaranteeReferenceDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
		    if (null == publicDto)
		    {
		        return null;
		    }

			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse055InvalidGuaranteeReference>();

			domainObject.SequenceNumber = publicDto.SequenceNumber;
			domainObject.ReferenceNumber = publicDto.ReferenceNumber;
			// The reason code, text and description are copied independently. None is looked up
			// from another or checked against it, so whatever combination the DTO holds reaches
			// the entity.
			domainObject.InvalidReasonCode = publicDto.InvalidReasonCode;
			domainObject.InvalidReasonText = publicDto.InvalidReasonText;
			domainObject.InvalidCodeDescription = publicDto.InvalidCodeDescription;

			return domainObject;
		}
	}
}
