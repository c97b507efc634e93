/*
 * Updates an existing job from XML through SaveObjectFromXmlBase for JobHeader and returns the job
 * reference. After the save hook fires, it sends a save-job process message through a persistence
 * controller bound to the caller's transaction. Both the message service and the controller are
 * resolved once, in the constructor.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Service.Common.Services;
using Microsoft.Practices.Unity;
using ILoggingService = CYRETIX.Common.Logging.ILoggingService;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class UpdateJobFromXmlRequest : SaveObjectFromXmlBase<JobHeader>
    {
        private readonly IPersistenceController _persistenceController;
        private readonly ISendMessageService _sendMessageService;

        /// <summary>
        /// InjectionContainer is set up by the base constructor, which runs before this body, so it
        /// can be used here.
        /// </summary>
        public UpdateJobFromXmlRequest(ILoggingService logger, IUnityContainer injectionContainer, string transactionId)
            : base(logger, injectionContainer)
        {
            _sendMessageService = InjectionContainer.Resolve<ISendMessageService>();
            var provider = InjectionContainer.Resolve<IPersistenceControllerProvider>();
            _persistenceController = provider.GetPersistenceController(transactionId);
        }

        protected override string GetMappingClassName()
        {
            return "mapping:\\XmlToExistingJobMapper";
        }

        protected override string GetXsdFileName()
        {
            return "JobHeader.xsd";
        }

        protected override string GetReturnValue(JobHeader businessObject)
        {
            return ((JobHeaderDataRow) businessObject).JobReference;
        }

        /// <summary>
        /// The message is sent only from AfterSave, so it follows the save. It goes through the
        /// transaction-bound controller with the saved job as its payload.
        /// </summary>
        protected override void AfterSave(JobHeader objectToSave)
        {
            _persistenceController.SendMessage(
                new SendMessageRequest(_sendMessageService, objectToSave, "process://process.save.job"));
        }
    }
}
