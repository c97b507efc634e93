/*
 * Saves a JobHeader mapped from an external-reference request and sends it to a job-save process
 * address. The send goes through a persistence controller chosen in the constructor from the
 * transaction id. The job's JobReference is then returned as the response value.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.BusinessObjectModel;
using System;
using Microsoft.Practices.Unity;
using System.Globalization;
using S = CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Service.Common.Services;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class SetReferenceOnJobRequest : SaveObjectFromXmlBase<JobHeader>
    {
        /// <summary>
        /// Chosen once from the constructor's transaction id and kept for every send this instance
        /// makes.
        /// </summary>
        private readonly IPersistenceController m_PersistenceController;

        protected ISendMessageService SendMessageService { get; private set; }
        
        public SetReferenceOnJobRequest(ILoggingService logger, IUnityContainer injectionContainer, ISendMessageService sendMessageService, String transactionId)
            : base(logger, injectionContainer)
        {
            SendMessageService = sendMessageService;
            // InjectionContainer is the container the base constructor received.
            var persistenceControllerProvider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
            m_PersistenceController = persistenceControllerProvider.GetPersistenceController(transactionId);
        }

        protected override string GetMappingClassName()
        {
            return @"mapping:\MapXmlToSetReferenceOnJob";
        }

        protected override string GetXsdFileName()
        {
            return "LinkJobToExternalReference.xsd";
        }

        /// <summary>
        /// The send runs first. The value returned is the mapped job's JobReference, read after
        /// that call.
        /// </summary>
        protected override string GetReturnValue(JobHeader businessObject)
        {
            m_PersistenceController.SendMessage(
                new CYRETIX.Sequoia.Service.Common.Session.FensaFen.SendMessageRequest(
                    SendMessageService,
                    businessObject,
                    @"process://process.save.job"))
                .ToString(CultureInfo.InvariantCulture);

            return businessObject.JobReference;
        }
    }
}
