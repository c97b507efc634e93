using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;


namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcHouseItemPreviousDocumentDtoMapper
	{
		public static CtcHouseItemPreviousDocumentDto ToDto(this ICtcHouseItemPreviousDocument domainObject)
		{
			if (domainObject == null)
                return null;

            var publicDto = new CtcHouseItemPreviousDocumentDto();

			// No value is trimmed or validated on the way.
			publicDto.SequenceNumber = domainObject.SequenceNumber;

			publicDto.Type = domainObject.Type;

			publicDto.ReferenceNumber = domainObject.ReferenceNumber;

			publicDto.GoodsItemNumber = domainObject.GoodsItemNumber;

			return publicDto;
		}

		public static ICtcHouseItemPreviousDocument ToDomain(this CtcHouseItemPreviousDocumentDto publicDto , IDomainEntitiesProvider domainEntitiesProvider)
		{
			// A null DTO returns null without calling the provider; otherwise each of the four
			// properties is overwritten from the DTO.
			if (publicDto == null)
                return null;

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcHouseItemPreviousDocument>();
            
			domainObject.SequenceNumber = publicDto.SequenceNumber;

			domainObject.Type = publicDto.Type;

			domainObject.ReferenceNumber = publicDto.ReferenceNumber;

			domainObject.GoodsItemNumber = publicDto.GoodsItemNumber;

			return domainObject;
		}
	}
}
