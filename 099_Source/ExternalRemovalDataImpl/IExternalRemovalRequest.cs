/*
 * Input for importing removals from an external file: the depositor account, the warehouse site,
 * the file name, the translator name and the caller's credential.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using Microsoft.Practices.Unity;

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
