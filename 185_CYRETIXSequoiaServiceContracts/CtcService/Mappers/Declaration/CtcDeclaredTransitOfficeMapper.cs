using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;


namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcDeclaredTransitOfficeDtoMapper
	{
		public static CtcDeclaredTransitOfficeDto ToDto(this ICtcDeclaredTransitOffice domainObject)
		{
			if (domainObject == null)
                return null;

            var publicDto = new CtcDeclaredTransitOfficeDto();

			publicDto.SequenceNumber = domainObject.SequenceNumber;

			publicDto.ReferenceNumber = domainObject.ReferenceNumber;

			publicDto.EstimatedArrival = domainObject.EstimatedArrival;

			return publicDto;
		}

		public static ICtcDeclaredTransitOffice ToDomain(this CtcDeclaredTransitOfficeDto publicDto , IDomainEntitiesProvider domainEntitiesProvider)
		{
			// A null DTO returns null before the provider is used, so the result is null exactly
			// when the input is null.
			if (publicDto == null)
                return null;

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaredTransitOffice>();
            
			domainObject.SequenceNumber = publicDto.SequenceNumber;

			domainObject.ReferenceNumber = publicDto.ReferenceNumber;

			domainObject.EstimatedArrival = publicDto.EstimatedArrival;

			return domainObject;
		}
	}
}
