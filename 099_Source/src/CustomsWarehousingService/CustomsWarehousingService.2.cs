using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.ServiceContracts;
using ICredential = CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential;

namespace CYRETIX.Sequoia.CustomsWarehousingService
{
    public partial class CustomsWarehousingService : ICustomsWarehousingService
    {
        private GetExternalRemovalTranslatorNamesResponse GetExternalRemovalTranslatorNamesCore(GetExternalRemovalTranslatorNamesRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get External Removal Translator Names"));
		
                var translators = m_ExternalRemovalTranslatorProvider.GetRegisteredTranslators();
                Logger.Debug(
                                    x => x.Message("Process complete. Returning list of translators names."));
                return new GetExternalRemovalTranslatorNamesResponse
                       {
                           TranslatorNames = translators?.ToList() ?? new List<string>()
                       };
        }


        private class NextPartNumberMetaData
        {
            public bool HasPartNumberBeenReset { get; }
            public string NextAssignableOutOfWarehousePartNumber { get; }

            public NextPartNumberMetaData(bool hasPartNumberBeenReset, string nextAssignableOutOfWarehousePartNumber)
            {
                HasPartNumberBeenReset = hasPartNumberBeenReset;
                NextAssignableOutOfWarehousePartNumber = nextAssignableOutOfWarehousePartNumber;
            }
        }
        internal class UserCredential
        {
            public ICredential Credential { get; set; }
            public string UserName { get; set; }
        }
    }
}
