/*
 * Builds an ICtcMessageSummary from a Helios gateway message summary DTO by copying its five
 * fields unchanged.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5MessageSummaryHeliosDtoMapper
	{
		public static ICtcMessageSummary ToDomain( this Ncts5MessageSummaryHeliosDto publicHeliosDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			// The entity is created before the null check, so a null DTO yields an entity with
			// default field values instead of null. As a result, the list mapper never adds null
			// entries through this path.
			ICtcMessageSummary domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcMessageSummary>();
			if ( publicHeliosDto == null )
			{
				return domainObject;
			}

			domainObject.MessageLogId = publicHeliosDto.MessageLogId;
			domainObject.MessageStatus = publicHeliosDto.MessageStatus;
			domainObject.MessageTimeUtc = publicHeliosDto.MessageTimeUtc;
			domainObject.MessageType = publicHeliosDto.MessageType;
			domainObject.SubmittedBy = publicHeliosDto.SubmittedBy;

			return domainObject;
		}
	}
}
