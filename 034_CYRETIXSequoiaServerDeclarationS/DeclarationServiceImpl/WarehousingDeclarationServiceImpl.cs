/*
 * Maintains a customs warehouse stock record for a declaration, but only when that declaration is
 * an offline import declaration linked to warehouse premises. MaintainWarehousingDeclaration loads
 * the offline declaration through OfflineImportDeclarationServiceImpl and resolves its declaration
 * type and premises through the lookup service. Whenever a prerequisite is missing, it stops with
 * only a debug log. MaintainStockRecord then builds an into-warehouse summary from those lookups
 * and sends it to the customs warehousing service. No state is kept between calls apart from the
 * static logger.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    internal class WarehousingDeclarationServiceImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof (WarehousingDeclarationServiceImpl));

        /// <summary>
        /// Returns without effect, and without telling the caller, when the declaration is not an
        /// offline import, has no premises id, or the premises lookup is null or has an empty code.
        /// </summary>
        internal void MaintainWarehousingDeclaration(Guid declarationId, IDeclarationDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupServerService lookupService, ICredential userCredential)
        {
            Logger.Debug(x => x.Message("Checking if declaration id [{0}] is an Oli", declarationId));
            var offlineImportDeclaration = GetOfflineImportDeclaration(declarationId, dataProvider, domainEntitiesProvider, userCredential);
            if(offlineImportDeclaration == null)
            {
                Logger.Debug(x => x.Message("Declaration id [{0}] is not an oli", declarationId));
                return;
            }

            // Uses the declaration's sub-type id. The Code of the resulting lookup becomes the
            // summary's DeclarationType.
            var declarationTypeLookup = lookupService.GetDeclarationTypeLookupById(offlineImportDeclaration.DeclarationSubTypeId);
            if (!offlineImportDeclaration.WarehousePremisesId.HasValue)
            {
                Logger.Debug(x => x.Message("Offline Declaration for id [{0}] does not have WarehousePremisesId", declarationId));
                return;

            }

            var premisesLookup = lookupService.GetWarehousePremisesById(offlineImportDeclaration.WarehousePremisesId.Value);
            // The premises code must be non-empty because it is copied into WarehousePremisesCode
            // on the summary.
            if(premisesLookup == null || string.IsNullOrEmpty(premisesLookup.Code))
            {
                Logger.Debug(x => x.Message("Warhouse Premises for id [{0}] not found for Declaration Id [{1}]", offlineImportDeclaration.WarehousePremisesId.Value, declarationId));
                return;
            }

            MaintainStockRecord(declarationId, domainEntitiesProvider, offlineImportDeclaration, premisesLookup, declarationTypeLookup, userCredential);
        }

        private static void MaintainStockRecord(Guid declarationId, IDomainEntitiesProvider domainEntitiesProvider, IOfflineImportDeclaration offlineImportDeclaration, IWarehousePremisesLookup warehousePremisesLookup, IDeclarationTypeLookup declarationTypeLookup, ICredential userCredential)
        {
            Logger.Debug(x => x.Message("Staring to maintain stock record for declaration {0}", declarationId));
            var intoWarehouseSummary = domainEntitiesProvider.CreateSequoiaEntity<IIntoWarehouseSummary>();
            // The summary reuses the declaration id, which ties the stock record to this
            // declaration.
            intoWarehouseSummary.Id = declarationId;
            intoWarehouseSummary.DeclarationType = declarationTypeLookup.Code;
            // Set to true unconditionally, since only offline import declarations reach this
            // method.
            intoWarehouseSummary.IsOffline = true;
            intoWarehouseSummary.CpcCode = offlineImportDeclaration.CpcCode;
            intoWarehouseSummary.WarehousePremisesCode = warehousePremisesLookup.Code;
            // Creates a new client on each call. It is configured by endpoint name and carries the
            // user's credential and entity provider.
            var client = new CustomsWarehousingServiceClient("endPointCustomsWarehousingServiceNetTcp", userCredential, domainEntitiesProvider);
            client.MaintainStockRecord(intoWarehouseSummary);
        }

        /// <summary>
        /// Delegates to a fresh OfflineImportDeclarationServiceImpl. A null result is treated by
        /// the caller as "not an offline import declaration".
        /// </summary>
        private static IOfflineImportDeclaration GetOfflineImportDeclaration(Guid declarationId, IDeclarationDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider, ICredential userCredential)
        {
            var offlineImportDeclarationServiceImpl = new OfflineImportDeclarationServiceImpl();
            return offlineImportDeclarationServiceImpl.GetOfflineImportDeclaration(declarationId, dataProvider, domainEntitiesProvider, userCredential);
        }
    }
}
