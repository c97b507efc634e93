/*
 * Converts a guarantee, with its sequence number, guarantee type, other reference and nested list
 * of guarantee references, between ICtcGuarantees and its gateway DTO. The reference list is
 * passed to the list extension methods for ICtcGuaranteeReference and its DTO. Outbound, a null
 * guarantee gives null; inbound, a null DTO gives a blank guarantee.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Mapping
{
    public static class Ncts5GuaranteesHeliosDtoMapper
    {
        public static Ncts5GuaranteesHeliosDto ToHeliosContract(this ICtcGuarantees domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            // The nested reference list goes through its own list mapper; this method does no
            // per-item work.
            return new Ncts5GuaranteesHeliosDto
            {
                SequenceNumber             = domainObject.SequenceNumber,
                GuaranteeType              = domainObject.GuaranteeType,
                OtherGuaranteeReference    = domainObject.OtherGuaranteeReference,
                GuaranteeReferences        = domainObject.GuaranteeReferences.ToHeliosContract()
            };
        }

        public static ICtcGuarantees ToDomain(this Ncts5GuaranteesHeliosDto publicDto,
                                              IDomainEntitiesProvider       domainEntitiesProvider)
        {
            // The entity is created before the null check so that both inbound branches return the
            // same provider-built object.
            var guarantee = domainEntitiesProvider.CreateSequoiaEntity<ICtcGuarantees>();

            if (publicDto == null)
            {
                // A blank guarantee gets an empty reference list, not null, so callers can
                // enumerate GuaranteeReferences without a null check.
                guarantee.GuaranteeReferences = new List<ICtcGuaranteeReference>();
                return guarantee;
            }

            guarantee.SequenceNumber            = publicDto.SequenceNumber;
            guarantee.GuaranteeType             = publicDto.GuaranteeType;
            guarantee.OtherGuaranteeReference   = publicDto.OtherGuaranteeReference;
            // The nested list is converted with the same provider, so every reference entity comes
            // from the same factory as its parent.
            guarantee.GuaranteeReferences       = publicDto.GuaranteeReferences.ToDomain(domainEntitiesProvider);

            return guarantee;
        }
    }
}
