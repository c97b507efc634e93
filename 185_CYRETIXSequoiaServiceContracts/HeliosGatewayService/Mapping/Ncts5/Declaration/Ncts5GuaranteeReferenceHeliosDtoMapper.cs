/*
 * Maps one guarantee reference between the domain interface and the Helios DTO, copying sequence
 * number, reference number, access code, amount to be covered and currency field by field.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
	public static class Ncts5GuaranteeReferenceHeliosDtoMapper
	{
		public static Ncts5GuaranteeReferenceHeliosDto ToHeliosContract(this ICtcGuaranteeReference domainObject)
		{
			if(domainObject == null)
			{
				return null;
			}
			
			var publicDto = new Ncts5GuaranteeReferenceHeliosDto
			                {
                                SequenceNumber = domainObject.SequenceNumber,
			                    ReferenceNumber = domainObject.ReferenceNumber,
			                    AccessCode = domainObject.AccessCode,
                                AmountToBeCovered = domainObject.AmountToBeCovered,
			                    Currency = domainObject.Currency
			                };
			

			return publicDto;
		}

		public static ICtcGuaranteeReference ToDomain(this Ncts5GuaranteeReferenceHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// Created before the null check, so a null DTO returns a provider-made guarantee
			// reference with no fields copied, never null. The provider must be non-null in every
			// call.
			var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcGuaranteeReference>();

			if (publicDto == null)
			{
				return domainObject;
			}
			
			domainObject.SequenceNumber = publicDto.SequenceNumber;
			domainObject.ReferenceNumber = publicDto.ReferenceNumber;
			domainObject.AccessCode = publicDto.AccessCode;
			domainObject.AmountToBeCovered = publicDto.AmountToBeCovered;
			domainObject.Currency = publicDto.Currency;
			
			return domainObject;
		}
	}
}
