/*
 * Copies the three document fields (sequence number, type and reference number) between
 * ICtcDocument and CtcDocumentDto, and returns null for null input in both directions.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcDocumentDtoMapper
	{
		public static CtcDocumentDto ToDto( this ICtcDocument domainObject )
		{
			if ( domainObject == null )
			{
				return null;
			}

			return new CtcDocumentDto
			{
				SequenceNumber = domainObject.SequenceNumber,
				Type = domainObject.Type,
				ReferenceNumber = domainObject.ReferenceNumber
			};
		}

		public static ICtcDocument ToDomain( this CtcDocumentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider )
		{
			if ( publicDto == null )
			{
				return null;
			}

			// The interface cannot be constructed directly, so the provider supplies the instance.
			// Because the provider is used only after the null check, a null dto with a null
			// provider still returns null.
			ICtcDocument domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcDocument>();
			domainObject.SequenceNumber = publicDto.SequenceNumber;
			domainObject.Type = publicDto.Type;
			domainObject.ReferenceNumber = publicDto.ReferenceNumber;

			return domainObject;
		}
	}
}
