using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class GbSadAcceptanceResponseDataExtensions
    {
        /// <summary>
        /// The same provider and lookup service are handed down unchanged to every tax-line and
        /// item conversion, so one call converts the whole tree.
        /// </summary>
        public static IGbSadAcceptanceResponse ToDomain(this IGbSadAcceptanceResponseData sadAcceptanceResponseData,
                                                       IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<IGbSadAcceptanceResponse>(sadAcceptanceResponseData.SadAcceptanceResponseId);

            // InjectFrom copies only properties whose names and types match; properties where the
            // data side holds a Guid id and the domain side a lookup object differ in type, so the
            // mapping call below fills them.
            domainObject.InjectFrom(sadAcceptanceResponseData);

            MapSadAcceptanceLookupValues(sadAcceptanceResponseData, lookupService, domainObject);

            // A null source collection leaves TaxlineResponses as this method found it. A present
            // but empty one yields an empty list, and each element is converted in source order.
            if (sadAcceptanceResponseData.TaxlineResponses != null)
            {
                domainObject.TaxlineResponses = new List<IGbTaxlineResponse>();
                foreach (var taxLineResponse in sadAcceptanceResponseData.TaxlineResponses)
                    domainObject.TaxlineResponses.Add(taxLineResponse.ToDomain(domainEntitiesProvider, lookupService));
            }

            if (sadAcceptanceResponseData.ItemResponses != null)
            {
                domainObject.ItemResponses = new List<IGbItemResponse>();
                foreach (var itemResponse in sadAcceptanceResponseData.ItemResponses)
                    domainObject.ItemResponses.Add(itemResponse.ToDomain(domainEntitiesProvider, lookupService));
            }

            return domainObject;
        }

        /// <summary>
        /// Order matters here because the goods location port is read from the shed assigned to
        /// GoodsLocationCode, so the shed lookup has to run before the port lookup.
        /// </summary>
        private static void MapSadAcceptanceLookupValues(IGbSadAcceptanceResponseData sadAcceptanceResponseData,
                                                      ISequoiaEntityLookupService sacImportExportLookupService, IGbSadAcceptanceResponse domainObject)
        {
            // EntryRoute on the data side is a nullable Guid id like the Id-suffixed properties
            // and is replaced by the matching lookup object.
            domainObject.EntryRoute = LookupEntryRoute(sacImportExportLookupService, sadAcceptanceResponseData.EntryRoute);

            domainObject.StatusOfExportEntry = LookupStatusOfExportEntry(sacImportExportLookupService, sadAcceptanceResponseData.StatusOfExportEntry);
            domainObject.GoodsLocationCode = LookupShed(sacImportExportLookupService, sadAcceptanceResponseData.GoodsLocationId);
            // Only the Code string of the matched ICS lookup is kept, not the lookup object
            // itself.
            domainObject.IcsCode = GetIcsCodeValue(sacImportExportLookupService, sadAcceptanceResponseData.IcsCodeId);
            // The port is looked up only when the shed lookup returned an object. If that shed's
            // UnLocationId is null, LookupUnLocation returns null without querying.
            if (domainObject.GoodsLocationCode != null)
                domainObject.GoodsLocationPort = LookupUnLocation(sacImportExportLookupService, domainObject.GoodsLocationCode.UnLocationId);
            MapSadAcceptanceCurrencyLookupValues(sadAcceptanceResponseData, sacImportExportLookupService, domainObject);
        }

        /// <summary>
        /// The null-conditional gives null when no lookup object comes back, so a missing id and an
        /// unmatched id both end as a null code.
        /// </summary>
        private static string GetIcsCodeValue(ISequoiaEntityLookupService lookupService, System.Guid? icsCodeId)
        {
            if (icsCodeId == null) return null;

            return lookupService.GetSingleLookup<IIcsCodeLookup>(string.Format("ID = '{0}'", icsCodeId.Value))?.Code;
        }
        private static IShedLookup LookupShed(ISequoiaEntityLookupService lookupService, System.Guid? shedId)
        {
            if (shedId == null) return null;

            return lookupService.GetSingleLookup<IShedLookup>(string.Format("ID = '{0}'", shedId.Value));
        }

        private static IUnLocationLookup LookupUnLocation(ISequoiaEntityLookupService lookupService, System.Guid? locationId)
        {
            if (locationId == null) return null;

            return lookupService.GetSingleLookup<IUnLocationLookup>(string.Format("ID = '{0}'", locationId.Value));
        }

        /// <summary>
        /// Eight currency properties are resolved independently. Each assignment is unconditional,
        /// so a null id always sets that currency to null on the domain entity.
        /// </summary>
        private static void MapSadAcceptanceCurrencyLookupValues(IGbSadAcceptanceResponseData sadAcceptanceResponseData,
                                                      ISequoiaEntityLookupService sacImportExportLookupService, IGbSadAcceptanceResponse domainObject)
        {

            domainObject.VatAdjustmentCurrency = LookupCurrency(sacImportExportLookupService, sadAcceptanceResponseData.VatAdjustmentCurrencyId);
            domainObject.OtherChargesCurrency = LookupCurrency(sacImportExportLookupService, sadAcceptanceResponseData.OtherChargesCurrencyId);
            domainObject.ResponseCurrency = LookupCurrency(sacImportExportLookupService, sadAcceptanceResponseData.ResponseCurrencyId);
            domainObject.InvoiceCurrency = LookupCurrency(sacImportExportLookupService, sadAcceptanceResponseData.InvoiceCurrencyId);
            domainObject.InvoiceDiscountCurrency = LookupCurrency(sacImportExportLookupService, sadAcceptanceResponseData.InvoiceDiscountCurrencyId);
            domainObject.FreightChargeCurrency = LookupCurrency(sacImportExportLookupService, sadAcceptanceResponseData.FreightChargeCurrencyId);
            domainObject.InsuranceCurrency = LookupCurrency(sacImportExportLookupService, sadAcceptanceResponseData.InsuranceCurrencyId);
            domainObject.DeclarationCurrency = LookupCurrency(sacImportExportLookupService, sadAcceptanceResponseData.DeclarationCurrencyId);
        }

        /// <summary>
        /// The filter embeds the Guid in its default hyphenated form, for example ID =
        /// 'xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx'.
        /// </summary>
        private static ICurrencyLookup LookupCurrency(ISequoiaEntityLookupService sacImportExportLookupService,
                                              System.Guid? currencyId)
        {
            if (currencyId == null)
            {
                return null;
            }

            return sacImportExportLookupService.GetSingleLookup<ICurrencyLookup>(string.Format("ID = '{0}'", currencyId.Value));
        }


        private static IStatusOfExportEntryLookup LookupStatusOfExportEntry(ISequoiaEntityLookupService lookupService, System.Guid? statusOfExportEntryId)
        {
            if (statusOfExportEntryId == null) return null;

            return lookupService.GetSingleLookup<IStatusOfExportEntryLookup>(string.Format("ID = '{0}'", statusOfExportEntryId.Value));
        }

        private static IEntryRouteLookup LookupEntryRoute(ISequoiaEntityLookupService lookupService, System.Guid? entryRouteId)
        {
            if (entryRouteId == null) return null;

            return lookupService.GetSingleLookup<IEntryRouteLookup>(string.Format("ID = '{0}'", entryRouteId.Value));
        }
    }


}
