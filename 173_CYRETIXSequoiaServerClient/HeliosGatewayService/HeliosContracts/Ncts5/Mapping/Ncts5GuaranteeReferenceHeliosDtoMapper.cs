/*
 * Copies a guarantee reference (SequenceNumber, ReferenceNumber, AccessCode, AmountToBeCovered and
 * Currency) between ICtcGuaranteeReference and Ncts5GuaranteeReferenceHeliosDto, with null mapping
 * to null in both directions. Ncts5GuaranteesHeliosDtoMapper maps its GuaranteeReferences
 * collection through Ncts5GuaranteeReferenceHeliosDtoListMapper.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts.Ncts5.Mapping
{
    using Ncts5.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;

    public static class Ncts5GuaranteeReferenceHeliosDtoMapper
    {
        public static Ncts5GuaranteeReferenceHeliosDto ToHeliosContract(this ICtcGuaranteeReference domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new Ncts5GuaranteeReferenceHeliosDto
            {

                SequenceNumber = domainObject.SequenceNumber,
                ReferenceNumber = domainObject.ReferenceNumber,
                AccessCode = domainObject.AccessCode,
                AmountToBeCovered = domainObject.AmountToBeCovered,
                Currency = domainObject.Currency,
            };
        }

        public static ICtcGuaranteeReference ToDomain(this Ncts5GuaranteeReferenceHeliosDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // AmountToBeCovered and Currency are assigned as separate fields with no conversion,
            // so the amount is carried exactly as the DTO holds it.
            var destination = domainEntitiesProvider.CreateSequoiaEntity<ICtcGuaranteeReference>();
            destination.SequenceNumber = publicDto.SequenceNumber;
            destination.ReferenceNumber = publicDto.ReferenceNumber;
            destination.AccessCode = publicDto.AccessCode;
            destination.AmountToBeCovered = publicDto.AmountToBeCovered;
            destination.Currency = publicDto.Currency;

            return destination;
        }
    }
}
