using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

using Omu.ValueInjecter;


namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class GbTaxlineResponseDataExtensions
    {
        public static IGbTaxlineResponse ToDomain(this IGbTaxlineResponseData taxlineResponseData,
                                                         IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IGbTaxlineResponse>(taxlineResponseData.TaxLineResponseId);

            domainObject.InjectFrom(taxlineResponseData);
            // Runs after InjectFrom. The four lookup properties are assigned on every call, so a
            // null id always ends as a null lookup on the domain entity.
            MapTaxlineResponseLookupValues(lookupService, taxlineResponseData, domainObject);
            return domainObject;
        }

        /// <summary>
        /// The four lookups do not read each other's results, so their order carries no dependency.
        /// Each costs one service call when its id is present.
        /// </summary>
        private static void MapTaxlineResponseLookupValues(ISequoiaEntityLookupService lookupService, IGbTaxlineResponseData taxlineResponseData, IGbTaxlineResponse domainObject)
        {
            domainObject.TaxOverrideLookup = LookupTaxOverride(lookupService, taxlineResponseData.TaxOverrideId);
            domainObject.TaxPaymentMethodLookup = LookupTaxPaymentMethod(lookupService, taxlineResponseData.TaxPaymentMethodId);
            domainObject.TaxRateLookup = LookupTaxRate(lookupService, taxlineResponseData.TaxRateId);
            domainObject.TaxTypeLookup = LookupTaxType(lookupService, taxlineResponseData.TaxTypeId);
        }

        private static Common.Domain.Entities.Lookup.ITaxTypeLookup LookupTaxType(ISequoiaEntityLookupService lookupService, System.Nullable<System.Guid> taxTypeId)
        {
            if (taxTypeId == null)
            {
                return null;
            }

            // The Guid is formatted in its default hyphenated form inside the quotes of the
            // filter.
            return lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ITaxTypeLookup>(string.Format("ID = '{0}'", taxTypeId.Value));
        }

        private static Common.Domain.Entities.Lookup.ITaxRateLookup LookupTaxRate(ISequoiaEntityLookupService lookupService, System.Nullable<System.Guid> taxRateId)
        {
            if (taxRateId == null)
            {
                return null;
            }

            return lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ITaxRateLookup>(string.Format("ID = '{0}'", taxRateId.Value));
        }

        private static Common.Domain.Entities.Lookup.ITaxPaymentMethodLookup LookupTaxPaymentMethod(ISequoiaEntityLookupService lookupService, System.Nullable<System.Guid> taxPaymentMethodId)
        {
            if (taxPaymentMethodId == null)
            {
                return null;
            }

            return lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ITaxPaymentMethodLookup>(string.Format("ID = '{0}'", taxPaymentMethodId.Value));
        }

        /// <summary>
        /// The override id resolves to an ITaxOverrideCodeLookup, which is stored in
        /// TaxOverrideLookup.
        /// </summary>
        private static Common.Domain.Entities.Lookup.ITaxOverrideCodeLookup LookupTaxOverride(ISequoiaEntityLookupService lookupService, System.Nullable<System.Guid> taxOverrideId)
        {
            if (taxOverrideId == null)
            {
                return null;
            }

            return lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ITaxOverrideCodeLookup>(string.Format("ID = '{0}'", taxOverrideId.Value));
        }
    }
}
