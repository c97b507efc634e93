/*
 * Resets a single stock removal's state to Not Processed and returns it as a DTO. The removal is
 * loaded first, and its current state decides whether the reset is allowed. The new state is then
 * written through the data provider, and the loaded copy is updated to match before it is mapped,
 * so the returned DTO shows the written state. A removal ID with no stored removal gives null
 * rather than a fault.
 */
using System;
using System.Linq;
using System.ServiceModel;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.ExtensionMethods;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    internal class ResetRemovalStateImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ICustomsWarehousingDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupServerService m_LookupService;

        internal ResetRemovalStateImpl(ICustomsWarehousingDataProvider dataProvider,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupServerService lookupService)
        {
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Only three starting states pass: Processed with no declaration link, Deleted, or
        /// Finalised. Any other state, including a removal that is already Not Processed, raises
        /// RemovalStateDoesNotAllowResetFault. A Processed removal with either declaration ID set
        /// raises the same fault.
        /// </summary>
        internal StockRemovalDto ResetRemovalState(EntityIdentifierDto removalIdentifierDto)
        {
            var removalIdentifier = removalIdentifierDto.ToDomain(m_DomainEntitiesProvider);
            var removal = m_DataProvider.GetStockRemoval(removalIdentifier.Id);
            if (removal == null)
            {
                Logger.Debug(x => x.Message("No stock removal found with ID [{0}]", removalIdentifier.Id));
                return null;
            }

            // Processed is checked on its own because it is the only state where permission
            // depends on more than the state value.
            if (StockRemovalStateExtensions.ToId(StockRemovalState.Processed) == removal.RemovalState)
            {
                if (RemovalIsLinkedToADeclaration(removal))
                {
                    throw new FaultException<RemovalStateDoesNotAllowResetFault>(new RemovalStateDoesNotAllowResetFault(),
                        new FaultReason("A removal cannot be reset when it is already linked to a declaration"));
                }
            }
            else if (!new Guid[]{StockRemovalStateExtensions.ToId(StockRemovalState.Deleted), StockRemovalStateExtensions.ToId(StockRemovalState.Finalised)}.Contains(removal.RemovalState))
            {
                Logger.Warn(x => x.Message("Current removal state prevents resetting of removal state to 'Not Processed' for removal ID {0}", removalIdentifier.Id));
                throw new FaultException<RemovalStateDoesNotAllowResetFault>(new RemovalStateDoesNotAllowResetFault(), new FaultReason("Current removal state prevents resetting of removal state to 'Not Processed'"));
            }
            Logger.Debug("Updating removal state to 'Not Processed'");
            // The data provider takes a list of IDs, so the single ID is wrapped in a one-element
            // list.
            m_DataProvider.SetRemovalState(new[]{removalIdentifier.Id}.ToList(), StockRemovalState.NotProcessed);
            
            Logger.Debug("Converting removal data to a DTO");
            // The removal object was loaded before the write, so its state is set here as well.
            // Without this, the returned DTO would still report the old state.
            removal.RemovalState = StockRemovalState.NotProcessed.ToId();
            return removal.ToDto(m_DomainEntitiesProvider, m_LookupService);
        }

        /// <summary>
        /// Either declaration reference counts as a link, so both must be null for a Processed
        /// removal to be reset.
        /// </summary>
        private bool RemovalIsLinkedToADeclaration(IStockRemovalData removal)
        {
            return removal.CdsDeclarationId != null || removal.DeclarationId != null;
        }
    }
}
