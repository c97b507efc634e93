/*
 * Unlinks a job from an agent inventory by mapping the submitted XML to a JobHeader through
 * SaveObjectFromXmlBase, checked against LinkJobToAgentInventory.xsd. Its return value comes from
 * sending a process message about the updated job links through a persistence controller bound to
 * the transaction ID given at construction. The default API response holds "False" in ReturnValue.
 */
using System.Globalization;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Service.Common.Services;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class UnlinkJobFromAgentInventoryRequest : SaveObjectFromXmlBase<JobHeader>
    {
        private IPersistenceController m_PersistenceController;
        protected ISendMessageService SendMessageService { get; private set; }

        internal UnlinkJobFromAgentInventoryRequest(ILoggingService logger, IUnityContainer injectionContainer, ISendMessageService sendMessageService, string transactionId)
            : base(logger, injectionContainer)
        {
            SendMessageService = sendMessageService;
            var persistenceControllerProvider = injectionContainer.Resolve<IPersistenceControllerProvider>();
            // The controller is fetched once for the given transaction ID and kept for the life of
            // the instance, so the later send runs under that transaction.
            m_PersistenceController = persistenceControllerProvider.GetPersistenceController(transactionId);
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\MapXmlToUnlinkJobAndAgentInventory";
        }

        protected override string GetXsdFileName()
        {
            return "LinkJobToAgentInventory.xsd";
        }

        protected override string GetReturnValue(JobHeader businessObject)
        {
            // The send result is turned into text with the invariant culture, the same formatting
            // as the default value set in MakeApiResponse.
            var retVal = m_PersistenceController.SendMessage(new SendMessageRequest(SendMessageService, businessObject, "process://process.joblinksupdated.job"));
            return retVal.ToString(CultureInfo.InvariantCulture);
        }

        protected override SequoiaApiResponse MakeApiResponse()
        {
            // Starts ReturnValue as "False" so the response reads as failed unless a later step
            // replaces it.
            return new SequoiaApiResponse() { ReturnValue = false.ToString(CultureInfo.InvariantCulture) };
        }
    }
}
