/*
 * Declares the contract for taking stock removal work onto a queue: implementations receive an
 * AddToQueueRequest through AddToQueue and decide for themselves how it is queued and then
 * processed.
 */
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using System.Transactions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.CustomsWarehousingService.CreateStockRemovals;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    public interface IStockRemovalProcessor
    {
        /// <summary>
        /// Returns nothing, so the result of queuing is visible only through the implementation's
        /// side effects or exceptions.
        /// </summary>
        void AddToQueue(AddToQueueRequest request);
    }
}
