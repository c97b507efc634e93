/*
 * Links a job to agent inventory from XML through SaveObjectFromXmlBase for JobHeader. It uses a
 * persistence controller bound to the caller's transaction to send a job-links-updated process
 * message. The result of sending that message becomes the response value, and the response starts
 * out as "False".
 */
using System.Globalization;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Service.Common.QueryToken;
using CYRETIX.Sequoia.Service.Common.Services;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class LinkJobToAgentInventoryRequest : SaveObjectFromXmlBase<JobHeader>
    {
        protected ISendMessageService SendMessageService { get; private set; }

        /// <summary>
        /// Bound to the caller's transaction ID, so the message is sent within that transaction's
        /// context.
        /// </summary>
        private IPersistenceController _persistenceController;

        internal LinkJobToAgentInventoryRequest(ILoggingService logger, IUnityContainer injectionContainer,
                                                ISendMessageService sendMessageService, string transactionId)
            : base(logger, injectionContainer)
        {
            SendMessageService = sendMessageService;
            // InjectionContainer comes from the base class and is available here because the base
            // constructor runs first.
            var provider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
            _persistenceController = provider.GetPersistenceController(transactionId);
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\MapXmlToLinkJobAndAgentInventory";
        }

        protected override string GetXsdFileName()
        {
            return "LinkJobToAgentInventory.xsd";
        }

        /// <summary>
        /// The message is sent from the return-value hook, and the outcome of the send is formatted
        /// with the invariant culture.
        /// </summary>
        protected override string GetReturnValue(JobHeader businessObject)
        {
            var success = _persistenceController.SendMessage(
                new SendMessageRequest(SendMessageService, businessObject, "process://process.joblinksupdated.job"));

            return success.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Presets the return value to "False", which is what the response holds unless it is
        /// replaced later.
        /// </summary>
        protected override SequoiaApiResponse MakeApiResponse()
        {
            return new SequoiaApiResponse
                       {
                           ReturnValue = false.ToString(CultureInfo.InvariantCulture)
                       };
        }
    }
}
