/*
 * Converts an excluded method of payment between DTO and domain form. Identity travels in
 * ExcludedMethodOfPaymentId, which is given to the provider on creation and refilled from
 * domain.Id for the DTO. The tax payment method and CPC code references are converted by their own
 * mappers, only when they are set.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class ExcludedMethodOfPaymentDtoMapper
    {
        public static IExcludedMethodOfPayment ToDomain(this ExcludedMethodOfPaymentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IExcludedMethodOfPayment>(dto.ExcludedMethodOfPaymentId);
            domain.InjectFrom(dto);
            // The nested conversions follow injection, so they replace anything it copied under
            // the same name. A null reference is simply skipped.
            if (dto.TaxPaymentMethod != null)
            {
                domain.TaxPaymentMethod = dto.TaxPaymentMethod.ToDomain(domainEntitiesProvider);
            }
            if (dto.CpcCode != null)
            {
                domain.CpcCode = dto.CpcCode.ToDomain(domainEntitiesProvider);
            }
            return domain;
        }

        public static ExcludedMethodOfPaymentDto ToDto(this IExcludedMethodOfPayment domain)
        {
            var target = new ExcludedMethodOfPaymentDto();
            target.InjectFrom(domain);
            // This is written after injection, so it always matches the domain Id.
            target.ExcludedMethodOfPaymentId = domain.Id;
            if (domain.TaxPaymentMethod != null)
            {
                target.TaxPaymentMethod = domain.TaxPaymentMethod.ToDto();
            }
            if (domain.CpcCode != null)
            {
                target.CpcCode = domain.CpcCode.ToDto();
            }
            return target;
        }
    }
}
