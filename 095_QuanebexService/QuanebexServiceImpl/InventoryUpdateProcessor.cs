/*
 * Saves one inventory DTO under a cache lock keyed by the string form of the inventory ID. A
 * caller that already holds a lock passes its token, which is only verified. With no token, the
 * method takes its own lock and releases it in a finally block, whether the save succeeds or
 * throws. The DTO is mapped to a domain entity and handed to the data provider, and the provider's
 * boolean result is returned.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.CommonCaching;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;

namespace CYRETIX.Sequoia.QuanebexService.QuanebexServiceImpl
{
    internal class InventoryUpdateProcessor
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public bool UpdateInventory(QuanebexInventoryDto quanebexInventoryDto, LockTokenDto lockToken, IDataCache cache, IDomainEntitiesProvider domainEntitiesProvider, IQuanebexDataProvider dataProvider)
        {
            Logger.Debug(x =>
                x.Message(@"Checking cache for an existing lock using Key [{0}]", quanebexInventoryDto.QuanebexInventoryId.ToString())
            );

            // Stays null when the caller supplied a token, so the finally block releases only a
            // lock this method acquired itself, never the caller's.
            ICacheLockToken fromNewLockToken = null;
            
            if (lockToken != null)
            {
                // A null result is treated as a failed check. The throw happens before the try
                // block, so nothing is mapped or saved and no unlock runs.
                if (cache.VerifyLock(quanebexInventoryDto.QuanebexInventoryId.ToString(), new CacheLockToken(lockToken.Key, lockToken.LockValue)) == null)
                {
                    throw new InvalidOperationException(@"Record is already locked");
                }
            }
            else
            {
                Logger.Debug(@"No lock currently in place so setting new lock...");
                fromNewLockToken = cache.Lock(quanebexInventoryDto.QuanebexInventoryId.ToString());
            }
            
            Logger.Debug(@"Lock for this QuanebexInventory is correct");

            bool saved;
            try
            {
                // Convert DTO to entity object
                Logger.Debug(@"Converting DTO to IQuanebexInventory domain object");
                var quanebexInventory = QuanebexInventoryDtoMapper.ToDomain(quanebexInventoryDto, domainEntitiesProvider);

                // Save using provider
                Logger.Debug(@"Invoking data provide to update record");
                saved = dataProvider.UpdateQuanebexInventory(quanebexInventory);
            }
            finally
            {
                if (fromNewLockToken != null)
                {
                    // Builds a new CacheLockToken from the stored key and value instead of passing
                    // the returned ICacheLockToken directly.
                    cache.Unlock(new CacheLockToken(fromNewLockToken.Key, fromNewLockToken.LockValue));
                }
            }

            Logger.Debug(x => x.Message(@"Returning UpdateInventoryResponse - Saved = [{0}]", saved));

            return saved;
        }
    }
}
