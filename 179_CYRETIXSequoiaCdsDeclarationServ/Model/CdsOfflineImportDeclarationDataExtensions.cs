/*
 * Converts offline import declarations between data record and domain entity. Both directions
 * first copy matching properties with ValueInjecter and then set the fields whose names differ:
 * DeclarationType maps to SubType and AcceptanceDate maps to OfflineAcceptanceDate. The optional
 * warehouse site and authorised trader are stored as nullable ids and resolved through the lookup
 * service when present.
 */
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    public static class CdsOfflineImportDeclarationDataExtensions
    {
        public static ICdsOfflineImportDeclaration ToDomain(this ICdsOfflineImportDeclarationData offlineDeclarationData, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICdsOfflineImportDeclaration>(offlineDeclarationData.CdsOfflineImportDeclarationId);

            // Injection runs before the explicit assignments, so those assignments override
            // anything it set.
            entity.InjectFrom(offlineDeclarationData);

            entity.SubType = offlineDeclarationData.DeclarationType;
            entity.OfflineAcceptanceDate = offlineDeclarationData.AcceptanceDate;

            // warehouse site
            if (offlineDeclarationData.WarehouseSiteId.HasValue)
            {
                // Skipped when no id is stored, which leaves WarehouseSite unset.
                entity.WarehouseSite = lookupService.GetSingleLookup<IWarehouseSiteLookup>($"Id = '{offlineDeclarationData.WarehouseSiteId.Value}'");
            }

            // authorised trader
            if (offlineDeclarationData.AuthorisedTraderId.HasValue)
            {
                entity.AuthorisedTrader = lookupService.GetSingleLookup<IAccountLookup>($"Id = '{offlineDeclarationData.AuthorisedTraderId.Value}'");
            }

            return entity;
        }

        public static ICdsOfflineImportDeclarationData ToData(this ICdsOfflineImportDeclaration offlineDeclaration)
        {
            ICdsOfflineImportDeclarationData data = new CdsOfflineImportDeclarationData();
            data.InjectFrom(offlineDeclaration);

            // The domain Id goes into the data key, which name matching would not fill.
            data.CdsOfflineImportDeclarationId = offlineDeclaration.Id;
            data.DeclarationType = offlineDeclaration.SubType;
            data.AcceptanceDate = offlineDeclaration.OfflineAcceptanceDate;
            data.AuthorisedTraderId = offlineDeclaration.AuthorisedTrader?.Id;
            data.WarehouseSiteId = offlineDeclaration.WarehouseSite?.Id;

            return data;
        }
    }
}
