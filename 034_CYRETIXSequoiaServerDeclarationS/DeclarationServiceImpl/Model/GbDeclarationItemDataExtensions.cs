using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model
{
    public static class GbDeclarationItemDataExtensions
    {
        public static IGbDeclarationItem ToDomain(this IGbDeclarationItemData declarationItemData, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var domainEntity = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationItem>(declarationItemData.ItemId);
            domainEntity.InjectFrom(declarationItemData);

            // The data calls this TaricCommodityCode and the domain calls it CommodityCode, so
            // InjectFrom does not carry it over.
            domainEntity.CommodityCode = declarationItemData.TaricCommodityCode;

            if (declarationItemData.OriginCountryId != null)
                domainEntity.OriginCountry = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.ICountryLookup>(string.Format("Id = '{0}'", declarationItemData.OriginCountryId.Value));

            if (declarationItemData.PreferenceCodeId != null)
                domainEntity.PreferenceCode = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IPreferenceCodeLookup>(string.Format("Id = '{0}'", declarationItemData.PreferenceCodeId.Value));

            // Each child collection that is not null replaces the entity's list with a fresh one
            // in source order. An empty source gives an empty list, and a null source leaves the
            // property as it was.
            if (declarationItemData.PreviousDocuments != null)
            {
                domainEntity.PreviousDocuments = new System.Collections.Generic.List<IGbDeclarationPreviousDocument>();
                foreach (var previousDocument in declarationItemData.PreviousDocuments)
                {
                    domainEntity.PreviousDocuments.Add(previousDocument.ToDomain(domainEntitiesProvider, lookupService));
                }
            }

            if (declarationItemData.Packages != null)
            {
                domainEntity.Packages = new System.Collections.Generic.List<IGbDeclarationPackage>();
                foreach (var packageData in declarationItemData.Packages)
                {
                    domainEntity.Packages.Add(packageData.ToDomain(domainEntitiesProvider, lookupService));
                }
            }
            // The valuation adjustment is looked up only when its id has a value.
            if (declarationItemData.ValuationAdjustmentId != null)
                domainEntity.ValuationAdjustmentCode = lookupService.GetSingleLookup<Common.Domain.Entities.Lookup.IValuationAdjustmentCodeLookup>(string.Format("Id = '{0}'", declarationItemData.ValuationAdjustmentId.Value));

            return domainEntity;
        }
    }
}
