/*
 * Copies the four fields of one 055 guarantee reference between its domain interface and its DTO:
 * SequenceNumber, ReferenceNumber, Code and Reason. Either direction returns null for null input.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Notification;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification
{
	public static class CtcResponse055GuaranteeReferenceDtoMapper
	{
		/// <summary>
		/// The null-for-null result is what lets the list mapper keep a null element at its
		/// position instead of failing.
		/// </summary>
		public static CtcResponse055GuaranteeReferenceDto ToDto(this ICtcResponse055GuaranteeReference domainObject)
		{
		    if (null == domainObject)
		    {
		        return null;
		    }

			return new CtcResponse055GuaranteeReferenceDto
			{
				SequenceNumber = domainObject.SequenceNumber,
				ReferenceNumber = domainObject.ReferenceNumber,
				Code = domainObject.Code,
				Reason = domainObject.Reason
			};
		}

		/// <summary>
		/// A null publicDto returns null before the provider is used. Otherwise one entity is
		/// created and the four fields are assigned with no checks.
		/// </summary>
		public static ICtcResponse055GuaranteeReference ToDomain(this CtcResponse055GuaranteeReferenceDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
		    if (null == publicDto)
		    {
		        return null;
		    }

			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcResponse055GuaranteeReference>();

			domainObject.SequenceNumber = publicDto.SequenceNumber;
			domainObject.ReferenceNumber = publicDto.ReferenceNumber;
			domainObject.Code = publicDto.Code;
			domainObject.Reason = publicDto.Reason;

			return domainObject;
		}
	}
}
