/*
 * Converts a declaration value build-up data record into a domain entity. It creates the entity
 * for ValueBuildUpId, copies same-name, same-type properties with ValueInjecter and copies by hand
 * the one amount whose name differs. It also converts the discount percentage to decimal and
 * resolves five currency ids and one foreign airport id through the lookup service. Unlike the
 * response conversions, a null id here skips the assignment, so the property keeps whatever it
 * held after creation and injection.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;
using System;
using System.Linq;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class GbValueBuildUpDataExtensions
    {
        public static IGbDeclarationValueBuildUp ToDomain(this IDeclarationValueBuildupData valueBuildupData,
                                                          IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            IGbDeclarationValueBuildUp domainObject = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationValueBuildUp>(valueBuildupData.ValueBuildUpId);
            domainObject.InjectFrom(valueBuildupData);
            // OtherChargesDeductionsAmount and OtherChargesAmount have different names, so
            // InjectFrom cannot match them and the value is copied explicitly.
            domainObject.OtherChargesAmount = valueBuildupData.OtherChargesDeductionsAmount;
            //Discount Percentage
            if (valueBuildupData.DiscountPercent.HasValue)
            {
                // Convert.ToDecimal turns the unwrapped value into the decimal the domain property
                // holds. A null source skips this, leaving DiscountPercent as injected.
                domainObject.DiscountPercent = Convert.ToDecimal(valueBuildupData.DiscountPercent.Value);
            }
            if (valueBuildupData.DiscountCurrencyId.HasValue)
                //Discount Currency
                domainObject.DiscountCurrency = lookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Id = '{0}'", valueBuildupData.DiscountCurrencyId.Value));
            //Freight Charge Currency
            if (valueBuildupData.FreightChargeCurrencyId.HasValue)
                domainObject.FreightChargeCurrency = lookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Id = '{0}'", valueBuildupData.FreightChargeCurrencyId.Value));
            //ForeignAirport
            if (valueBuildupData.ForeignAirportId.HasValue)
                domainObject.ForeignAirport = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IUnLocationLookup>(string.Format("Id = '{0}'", valueBuildupData.ForeignAirportId.Value));
            //Insurance Currency
            if (valueBuildupData.InsuranceCurrencyId.HasValue)
                domainObject.InsuranceCurrency = lookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Id = '{0}'", valueBuildupData.InsuranceCurrencyId.Value));
            //Other Currency
            if (valueBuildupData.OtherChargesDeductionsCurrencyId.HasValue)
                domainObject.OtherChargesCurrency = lookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Id = '{0}'", valueBuildupData.OtherChargesDeductionsCurrencyId.Value));
            //Vat Adjustment Currency
            if (valueBuildupData.VatValueAdjustmentCurrencyId.HasValue)
                domainObject.VatValueAdjustmentCurrency = lookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Id = '{0}'", valueBuildupData.VatValueAdjustmentCurrencyId.Value));

            return domainObject;

        }
    }
}
