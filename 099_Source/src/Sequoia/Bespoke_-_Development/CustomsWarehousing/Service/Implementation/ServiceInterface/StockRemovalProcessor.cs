using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Exceptions;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Common.ServiceStack;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using System.Transactions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.CustomsWarehousingService.CreateStockRemovals;
using CYRETIX.Sequoia.Common.Domain.Queries.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domains.Request;
using EventType = CYRETIX.Sequoia.DataProvider.Contracts.Enums.EventType;
using AddRemovalRequest = CYRETIX.Sequoia.Common.Domain.Queries.CustomsWarehouse.AddRemovalRequest;

namespace CYRETIX.Sequoia.CustomsWarehousingService.CustomsWarehousingServiceImpl
{
    public interface IStockRemovalProcessor
    {
        void AddToQueue(AddToQueueRequest request);
    }
}
