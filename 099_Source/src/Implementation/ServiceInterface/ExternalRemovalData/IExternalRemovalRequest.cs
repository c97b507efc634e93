using CYRETIX.Sequoia.Common.Domain.Attributes;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.ServiceStack;
using CYRETIX.Sequoia.Service.Contracts.ExternalRemovalData.DataContract;
using CYRETIX.Sequoia.Service.Contracts.ExternalStockData.DataContract;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Queries.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domains.Request;
using AddRemovalRequest = CYRETIX.Sequoia.Common.Domain.Queries.CustomsWarehouse.AddRemovalRequest;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExternalRemovalDataImpl
{
    internal interface IExternalRemovalRequest
    {
        IAccountLookup Depositor { get; set; }

        IWarehouseSiteLookup Site { get; set; }

        string FileName { get; set; }

        string TranslatorName { get; set; }
        
        ICredential Credential{ get; set; }
    }
}
