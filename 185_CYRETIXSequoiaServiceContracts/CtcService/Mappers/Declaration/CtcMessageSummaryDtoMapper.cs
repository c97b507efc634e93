/*
 * Copies the five fields of a message summary (log id, status, type, UTC time and submitter)
 * between ICtcMessageSummary and CtcMessageSummaryDto. Null maps to null both ways. The Helios
 * summary mapper behaves differently: it turns a null dto into an empty entity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcMessageSummaryDtoMapper
	{
		public static CtcMessageSummaryDto ToDto( this ICtcMessageSummary domainObject )
		{
			if ( domainObject == null )
			{
				return null;
			}

			return new CtcMessageSummaryDto
			{
				MessageLogId = domainObject.MessageLogId,
				MessageStatus = domainObject.MessageStatus,
				MessageType = domainObject.MessageType,
				MessageTimeUtc = domainObject.MessageTimeUtc,
				SubmittedBy = domainObject.SubmittedBy
			};
		}

		public static ICtcMessageSummary ToDomain( this CtcMessageSummaryDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			if ( publicDto == null )
			{
				return null;
			}

			// Values are assigned unchanged, so MessageTimeUtc is copied as is with no time-zone
			// conversion at this step.
			ICtcMessageSummary domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcMessageSummary>();
			domainObject.MessageLogId = publicDto.MessageLogId;
			domainObject.MessageStatus = publicDto.MessageStatus;
			domainObject.MessageType = publicDto.MessageType;
			domainObject.MessageTimeUtc = publicDto.MessageTimeUtc;
			domainObject.SubmittedBy = publicDto.SubmittedBy;

			return domainObject;
		}
	}
}
