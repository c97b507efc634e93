/*
 * Updates the stored declaration defaults for an account, but only when a defaults record for that
 * account already exists. When the request asks to make the account the primary declarant, the
 * code first asks the CRM service which account currently holds the default declarant role. If a
 * different account holds it, the code raises a WCF fault. If nothing is stored, or the update
 * succeeds, it returns an empty response.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DeclarationService.Model;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    internal class UpdateDeclarationDefaultsImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(UpdateDeclarationDefaultsImpl));

        private readonly IDeclarationDataProvider m_DataProvider;
        private readonly ICrmServiceClient m_CrmServiceClient;
        public UpdateDeclarationDefaultsImpl(IDeclarationDataProvider dataProvider, ICrmServiceClient crmServiceClient)
        {
            m_DataProvider = dataProvider;
            m_CrmServiceClient = crmServiceClient;
        }

        public UpdateDeclarationDefaultsResponse UpdateDeclarationDefaults(ICrmDeclarationDefaultData declarationDefaultDataDomain)
        {
            // Looks up by the incoming AccountId. A null result means there is nothing to update.
            var existingDefaults = m_DataProvider.GetDeclarationDefaultData(declarationDefaultDataDomain.AccountId);
            if (existingDefaults == null)
            {
                Logger.Debug(string.Format("No existing declaration default data found matching Account ID: [{0}]. Unable to update declaration defaults", declarationDefaultDataDomain.AccountId));

                // The response is empty here and on success alike, so the caller cannot tell from
                // the response whether a write happened.
                return new UpdateDeclarationDefaultsResponse();
            }
            Logger.Debug(string.Format("Found existing Declaration Default record matching Account ID: [{0}]", existingDefaults.AccountId));

            var declarationDefaultDetailsData = declarationDefaultDataDomain.ToData();


            // Only an explicit true triggers the CRM check. Any other value goes straight to the
            // update.
            if (declarationDefaultDataDomain.IsPrimaryDeclarant == true)
            {
                Logger.Debug("Request to set Primary Declarant made. About to determine if this is allowed");
                Logger.Debug("Fetching Default Declarant from CRM Service");
                var currentDefaultDeclarant = m_CrmServiceClient.GetDefaultDeclarantAccount();
                // The update is allowed if no default declarant is set, or if the role is already
                // held by this same account. For example, if CRM returns account A while the
                // record belongs to account B, the code faults.
                if (currentDefaultDeclarant != null && currentDefaultDeclarant.Id != existingDefaults.AccountId)
                {
                    Logger.Debug(string.Format("Unable to update CRM Declaration Default as the CRM Account ID: [{0}] does not match the ID of the Declaration Default record: [{1}]", currentDefaultDeclarant.Id, existingDefaults.AccountId));
                    // Throwing here skips UpdateDeclarationDefaults, so nothing is written when
                    // the role is taken.
                    throw new FaultException<PrimaryDeclarantAlreadyExistsFault>(new PrimaryDeclarantAlreadyExistsFault(), new FaultReason("Default declarant already exists"));
                }
                Logger.Debug("Updating existing Declaration Default record and setting primary declarant");

            }

            // Writes the data converted from the request, not the existing record that was fetched
            // above.
            m_DataProvider.UpdateDeclarationDefaults(declarationDefaultDetailsData);
            return new UpdateDeclarationDefaultsResponse();
        }
    }
}
