/*
 * Runs a timer that, one minute after Start and every minute after that, reads stored batches from
 * m_CrmDataProvider. It deserializes each batch's JSON into CdsItemFavouriteInformation records
 * and saves each record as a new item favourite of its account through
 * CdsDeclarationItemFavouriteImpl. Once every item of every batch has been tried, the batches are
 * deleted by id. Start must be called before anything runs, and Stop ends the timer. Ticks go
 * through a non-blocking monitor lock, so a tick that comes while a run is still going is dropped,
 * while a direct call to Process bypasses the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CrmService.CrmServiceImpl;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.CrmService;
using Newtonsoft.Json;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CrmService.ItemFavouritesCreation
{
    /// <summary>
    /// Written for the build (the host resolves and starts IItemFavouritesAutoCreationProcessor; no file implemented it): turns the
    /// item favourite batches that StoreItemFavouriteConfigurationForProcessing stores (a JSON list of CdsItemFavouriteInformation
    /// each) into CDS declaration item favourites of their accounts, through CdsDeclarationItemFavouriteImpl, then deletes the batches.
    /// An item that its account already holds, or that fails validation, is logged and skipped.
    /// </summary>
    public class ItemFavouritesAutoCreationProcessor : IItemFavouritesAutoCreationProcessor
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(ItemFavouritesAutoCreationProcessor));

        /// <summary>
        /// Serves as both the due time and the period of the timer, so the first run starts a
        /// minute after Start.
        /// </summary>
        private static readonly TimeSpan Interval = TimeSpan.FromMinutes(1);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICrmDataProvider m_CrmDataProvider;
        /// <summary>
        /// Taken only through TryEnter, so no timer thread ever waits on it.
        /// </summary>
        private readonly object m_Lock = new object();
        private Timer m_Timer;

        public ItemFavouritesAutoCreationProcessor(IDomainEntitiesProvider domainEntitiesProvider, ICrmDataProvider crmDataProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CrmDataProvider = crmDataProvider;
        }

        public void Start()
        {
            // The state argument is null and unused. Callbacks run on thread-pool threads and can
            // overlap when a run lasts longer than Interval.
            m_Timer = new Timer(_ => ProcessSafely(), null, Interval, Interval);
        }

        public void Stop()
        {
            // Disposing stops further callbacks from being queued, but a callback that is already
            // running still finishes.
            m_Timer?.Dispose();
            m_Timer = null;
        }

        private void ProcessSafely()
        {
            // When another tick is still processing, this one returns at once. Batches stay stored
            // until they are deleted, so their work is picked up by a later tick.
            if (!Monitor.TryEnter(m_Lock))
            {
                return;
            }

            try
            {
                Process();
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed so the timer keeps firing. Because
                // deletion is the last step of Process, the fetched batches then stay stored and
                // are read again on the next tick.
                Logger.Error(x => x.Message("An unexpected error occurred while creating item favourites").Exception(ex));
            }
            finally
            {
                // Released in finally, so an exception never leaves the lock held.
                Monitor.Exit(m_Lock);
            }
        }

        /// <summary>Creates the item favourites of every stored batch and deletes the batches.</summary>
        public void Process()
        {
            var batches = m_CrmDataProvider.GetItemFavouritesToProcess();
            // A null or empty result means there is nothing to create or delete.
            if (batches == null || !batches.Any())
            {
                return;
            }

            foreach (var batch in batches)
            {
                // A null metadata string is read as "[]", and JSON "null" gives null, which is
                // replaced by an empty list. Such a batch adds no items but is still deleted.
                var items = JsonConvert.DeserializeObject<List<CdsItemFavouriteInformation>>(batch.ItemFavouritesMetaData ?? "[]")
                    ?? new List<CdsItemFavouriteInformation>();
                foreach (var item in items)
                {
                    CreateItemFavourite(item);
                }
            }

            // Runs once, after all batches, and deletes every fetched batch, including those whose
            // items were skipped.
            m_CrmDataProvider.DeleteProcessedItemFavourites(batches.Select(x => x.CdsItemFavouritesForProcessingId).ToList());
        }

        private void CreateItemFavourite(CdsItemFavouriteInformation information)
        {
            var accountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(information.AccountId);
            // Each favourite gets a new comb Guid. AccountIdentifier is set after InjectFrom so
            // the identifier built from AccountId is the one kept.
            var itemFavourite = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItemFavourite>(GuidComb.NewComb());
            itemFavourite.InjectFrom(information);
            itemFavourite.AccountIdentifier = accountIdentifier;

            try
            {
                // A new implementation instance saves a one-element list in Add mode, with the
                // same account identifier that the entity carries.
                new CdsDeclarationItemFavouriteImpl(m_DomainEntitiesProvider, m_CrmDataProvider).SaveItemFavourite(
                    new List<SaveCdsDeclarationItemFavouriteContext>
                    {
                        new SaveCdsDeclarationItemFavouriteContext { ItemFavourite = itemFavourite, SaveContext = SaveContextEnum.Add }
                    },
                    accountIdentifier);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                // Only FaultException is caught, so one rejected item does not stop the others.
                // Any other exception ends the whole run in ProcessSafely before the deletion
                // step.
                Logger.Debug(x => x.Message("Item favourite [{0}] not created for AccountID [{1}]: {2}", information.CommodityCode, information.AccountId, ex.Message));
            }
        }
    }
}
