using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;


namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcGuaranteesDtoMapper
	{
		public static CtcGuaranteesDto ToDto(this ICtcGuarantees domainObject)
		{
			if (domainObject == null)
                return null;

            var publicDto = new CtcGuaranteesDto();

			publicDto.SequenceNumber = domainObject.SequenceNumber;

			publicDto.GuaranteeType = domainObject.GuaranteeType;

			publicDto.OtherGuaranteeReference = domainObject.OtherGuaranteeReference;

			publicDto.GuaranteeReferences = domainObject.GuaranteeReferences.ToDto();

			return publicDto;
		}

		public static ICtcGuarantees ToDomain(this CtcGuaranteesDto publicDto , IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
                return null;

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcGuarantees>();
            
			domainObject.SequenceNumber = publicDto.SequenceNumber;

			domainObject.GuaranteeType = publicDto.GuaranteeType;

			domainObject.OtherGuaranteeReference = publicDto.OtherGuaranteeReference;

			// The same provider is passed down, so the nested reference entities are created by
			// the same provider as their parent guarantee.
			domainObject.GuaranteeReferences = publicDto.GuaranteeReferences.ToDomain(domainEntitiesProvider);

			return domainObject;
		}
	}
}
