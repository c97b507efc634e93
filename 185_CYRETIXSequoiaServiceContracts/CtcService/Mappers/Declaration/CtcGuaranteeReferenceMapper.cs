/*
 * Copies a guarantee reference's sequence number, reference number, access code, amount to be
 * covered and currency between the domain entity and its DTO, one property per assignment, in
 * either direction.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;


namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcGuaranteeReferenceDtoMapper
	{
		public static CtcGuaranteeReferenceDto ToDto(this ICtcGuaranteeReference domainObject)
		{
			// Null input returns null, so when the list mapper meets a null element it adds a null
			// entry instead of throwing.
			if (domainObject == null)
                return null;

            var publicDto = new CtcGuaranteeReferenceDto();

			publicDto.SequenceNumber = domainObject.SequenceNumber;

			publicDto.ReferenceNumber = domainObject.ReferenceNumber;

			publicDto.AccessCode = domainObject.AccessCode;

			publicDto.AmountToBeCovered = domainObject.AmountToBeCovered;

			publicDto.Currency = domainObject.Currency;

			return publicDto;
		}

		public static ICtcGuaranteeReference ToDomain(this CtcGuaranteeReferenceDto publicDto , IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
                return null;

            // The domain instance comes from the provider rather than a constructor, so its
            // concrete type is whatever the provider supplies.
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcGuaranteeReference>();
            
			domainObject.SequenceNumber = publicDto.SequenceNumber;

			domainObject.ReferenceNumber = publicDto.ReferenceNumber;

			domainObject.AccessCode = publicDto.AccessCode;

			domainObject.AmountToBeCovered = publicDto.AmountToBeCovered;

			domainObject.Currency = publicDto.Currency;

			return domainObject;
		}
	}
}
