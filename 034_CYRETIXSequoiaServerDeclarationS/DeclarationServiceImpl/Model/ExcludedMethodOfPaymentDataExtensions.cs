/*
 * Maps an excluded method of payment data record to its DTO. It copies matching properties with
 * ValueInjecter, then fills in the id and two lookup DTOs, the tax payment method and the CPC
 * code, through the lookup service's generic GetLookup.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class ExcludedMethodOfPaymentDataExtensions
    {
        public static ExcludedMethodOfPaymentDto ToDto(this IExcludedMethodOfPaymentData excludedMethodOfPaymentData, ISequoiaEntityLookupService lookupService)
        {
            var dto = new ExcludedMethodOfPaymentDto();
            dto.InjectFrom(excludedMethodOfPaymentData);
            dto.ExcludedMethodOfPaymentId = excludedMethodOfPaymentData.ExcludedMethodOfPaymentId;
            // Both keys are looked up with no null check, so each call runs two lookups.
            dto.TaxPaymentMethod = lookupService.GetLookup<CYRETIX.Sequoia.Service.Contracts.LookupService.Dto.TaxPaymentMethodLookupDto, CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ITaxPaymentMethodLookup>(excludedMethodOfPaymentData.TaxPaymentMethodId);
            dto.CpcCode = lookupService.GetLookup<CYRETIX.Sequoia.Service.Contracts.LookupService.Dto.CpcCodeLookupDto, Common.Domain.Entities.Lookup.ICpcCodeLookup>(excludedMethodOfPaymentData.CpcCodeId);
            return dto;
        }
    }
}
