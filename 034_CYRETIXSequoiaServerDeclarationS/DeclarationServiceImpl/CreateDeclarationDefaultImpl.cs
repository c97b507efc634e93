/*
 * Creates CRM declaration default records, but refuses to create a second primary declarant.
 * CreateDeclarationDefaults first checks the primary flag and asks the CRM client for an existing
 * default declarant account. If one exists, it throws a WCF fault before anything is written.
 * Otherwise it converts the domain object with ToData, passes it to the data provider and returns
 * an empty response.
 */
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DeclarationService.Model;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    class CreateDeclarationDefaultImpl
    {
        private readonly IDeclarationDataProvider m_DataProvider;
        private readonly ICrmServiceClient m_CrmServiceClient;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public CreateDeclarationDefaultImpl(IDeclarationDataProvider dataProvider, ICrmServiceClient crmServiceClient)
        {
            m_DataProvider = dataProvider;
            m_CrmServiceClient = crmServiceClient;
        }

        public CreateDeclarationDefaultsResponse CreateDeclarationDefaults(Common.Domain.Entities.Declaration.ICrmDeclarationDefaultData domainObject)
        {
            // IsPrimaryDeclarant is nullable, so both null and false skip the CRM lookup and go
            // straight to creation.
            if (domainObject.IsPrimaryDeclarant != null && domainObject.IsPrimaryDeclarant.Value)
            {
                Logger.Debug(x=>x.Message("Request made to set Primary declarant. Checking to see if account already has primary declarant set."));
                
                var currentDefaultDeclarantAccount = m_CrmServiceClient.GetDefaultDeclarantAccount();
                if (currentDefaultDeclarantAccount != null)
                {
                    Logger.Debug(x=>x.Message("Unable to create CRM declaration default. There is already a default declarant set"));

                    // This fault is raised before the data provider call, so a rejected request
                    // persists nothing and the caller receives a typed
                    // PrimaryDeclarantAlreadyExistsFault.
                    throw new FaultException<PrimaryDeclarantAlreadyExistsFault>(new PrimaryDeclarantAlreadyExistsFault(), new FaultReason("Default declarant already exists"));
                }
            }
            
            Logger.Debug(x=>x.Message("Creating CRM declaration default"));

            // This is reached either for a non-primary request or when no default declarant exists
            // yet; the response returned afterwards carries no data.
            m_DataProvider.CreateDeclarationDefaults(domainObject.ToData());

            return new CreateDeclarationDefaultsResponse();
        }
    }
}
