using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcTransportChargesMethodOfPaymentLookupDtoMapper
    {
        public static ICtcTransportChargesMethodOfPaymentLookup ToDomain(this CtcTransportChargesMethodOfPaymentLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // There is no null check on dto or domainEntitiesProvider, so a null for either throws
            // NullReferenceException on this line.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportChargesMethodOfPaymentLookup>(dto.CtcTransportChargesMethodOfPaymentLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static CtcTransportChargesMethodOfPaymentLookupDto ToDto(this ICtcTransportChargesMethodOfPaymentLookup domain)
        {
            // A null domain throws when its Id is read.
            return new CtcTransportChargesMethodOfPaymentLookupDto
            {
                CtcTransportChargesMethodOfPaymentLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
