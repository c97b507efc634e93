/*
 * Saves a JobHeader mapped from a link request, then sends it to a process address through a
 * persistence controller. The controller is fetched in the constructor for the given transaction
 * id. The send's boolean result, as "True" or "False", becomes the return value, and every
 * response starts at "False".
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using System.Globalization;
using Microsoft.Practices.Unity;
using S = CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Service.Common.Services;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class LinkJobToDeclarationRequest : SaveObjectFromXmlBase<JobHeader>
    {
        /// <summary>
        /// Picked once per instance from the constructor's transaction id. Every send made by this
        /// instance goes through that transaction's controller.
        /// </summary>
        IPersistenceController m_PersistenceController;
        protected ISendMessageService SendMessageService { get; private set; }

        internal LinkJobToDeclarationRequest(ILoggingService logger, IUnityContainer injectionContainer, ISendMessageService sendMessageService, String transactionId)
            : base(logger, injectionContainer)
        {
            SendMessageService = sendMessageService;

            // The provider is resolved from InjectionContainer, which is the container the base
            // constructor received.
            var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
            m_PersistenceController = persistenceControllerProvider.GetPersistenceController(transactionId);
        }

        protected override string GetMappingClassName()
        {
            return @"mapping:\MapXmlToLinkJobAndDeclaration";
        }

        protected override string GetXsdFileName()
        {
            return "LinkJobToDeclaration.xsd";
        }

        /// <summary>
        /// The send happens while the return value is worked out. The bool it returns is written
        /// with the invariant culture, giving "True" or "False".
        /// </summary>
        protected override string GetReturnValue(JobHeader businessObject)
        {
            return m_PersistenceController.SendMessage(
                    new CYRETIX.Sequoia.Service.Common.Session.FensaFen.SendMessageRequest(
                        SendMessageService,
                        businessObject,
                        @"process://process.joblinksupdated.job"))
                        .ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The response reads "False" until the pipeline writes another value.
        /// </summary>
        protected override SequoiaApiResponse MakeApiResponse()
        {
            return new SequoiaApiResponse { ReturnValue = false.ToString(CultureInfo.InvariantCulture) };
        }
    }
}
