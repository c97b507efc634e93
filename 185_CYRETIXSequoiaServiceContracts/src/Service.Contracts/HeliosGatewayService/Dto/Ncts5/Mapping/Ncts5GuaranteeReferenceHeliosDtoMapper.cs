/*
 * Copies a guarantee reference's sequence number, reference number, access code, amount to be
 * covered and currency between ICtcGuaranteeReference and its gateway DTO, one object at a time.
 * Outbound, a null reference gives null. Inbound, a null DTO gives a blank entity built by the
 * provider.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Mapping
{
    public static class Ncts5GuaranteeReferenceHeliosDtoMapper
    {
        public static Ncts5GuaranteeReferenceHeliosDto ToHeliosContract(this ICtcGuaranteeReference domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            // All five fields are copied as they are, with no checks.
            return new Ncts5GuaranteeReferenceHeliosDto
            {
                SequenceNumber       = domainObject.SequenceNumber,
                ReferenceNumber      = domainObject.ReferenceNumber,
                AccessCode           = domainObject.AccessCode,
                AmountToBeCovered    = domainObject.AmountToBeCovered,
                Currency             = domainObject.Currency
            };
        }

        public static ICtcGuaranteeReference ToDomain(this Ncts5GuaranteeReferenceHeliosDto publicDto,
                                                      IDomainEntitiesProvider               domainEntitiesProvider)
        {
            // The provider builds the entity before the null check, so a null DTO still yields a
            // guarantee reference object, with all fields at their defaults, rather than null.
            var guaranteeReference = domainEntitiesProvider.CreateSequoiaEntity<ICtcGuaranteeReference>();

            if (publicDto == null)
            {
                return guaranteeReference;
            }

            guaranteeReference.SequenceNumber     = publicDto.SequenceNumber;
            guaranteeReference.ReferenceNumber    = publicDto.ReferenceNumber;
            guaranteeReference.AccessCode         = publicDto.AccessCode;
            // The amount and currency are copied as two separate values; no currency conversion or
            // rounding takes place, so they must be changed together.
            guaranteeReference.AmountToBeCovered  = publicDto.AmountToBeCovered;
            guaranteeReference.Currency           = publicDto.Currency;

            return guaranteeReference;
        }
    }
}
