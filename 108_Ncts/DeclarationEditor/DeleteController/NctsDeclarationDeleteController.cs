/*
 * Works out from an NCTS declaration's status whether the user may delete it outright, may ask for
 * its cancellation, or is refused, and then carries that choice out. DeleteNctsDeclaration asks
 * PromptUser for an action and dispatches on it. A delete removes the declaration through the
 * caller's persistence controller and announces the updated movement. A cancellation request
 * collects a reason in ReasonForCancellationForm, saves it on the header, then sends it with the
 * current user's details through the message processing service.
 */
using System;
using System.Data;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.UserService;


namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.DeleteController
{
    public class NctsDeclarationDeleteController : INctsDeclarationDeleteController
    {
        private readonly IUserInfoService m_UserInfoService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        protected IUnityContainer InversionofControlContainer { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }

        /// <summary>
        /// A client is fetched from the factory on each access rather than held in a field.
        /// </summary>
        private INctsMessageProcessingServiceClient NctsMessageProcessingServiceClient
        {
            get
            {
                return m_ServiceClientFactory.GetServiceClient<INctsMessageProcessingServiceClient>();
            }
        }

        private IUserServiceClient UserServiceClient
        {
            get
            {
                return m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();
            }
        }

        public NctsDeclarationDeleteController(
            IUnityContainer inversionOfControlContainer,
            IMessageBoxService messageBoxService, 
            IUserInfoService userInfoService,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_UserInfoService = userInfoService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            InversionofControlContainer = inversionOfControlContainer;
            MessageBoxService = messageBoxService;
        }

        /// <summary>
        /// Returns true only when the chosen action completed, and false when the user backs out,
        /// the status forbids deletion or a save fails; errors from the service calls come back as
        /// exceptions, not as false.
        /// </summary>
        public bool DeleteNctsDeclaration(
            NctsDeclaration declarationToDelete, IPersistenceController parentPersistenceController)
        {
            switch (PromptUser(declarationToDelete))
            {
                case DeleteActions.Delete:
                    return MarkDeclarationAsDeleted(declarationToDelete, parentPersistenceController);
                case DeleteActions.RequestCancellation:
                    return RequestDeclarationCancel(declarationToDelete, parentPersistenceController);
                case DeleteActions.Cancel:
                    return false;
                // Reached only by a value outside the three DeleteActions members.
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// The &amp;&amp; chain stops at the first false: closing the reason dialog skips the save,
        /// and a failed save skips sending the request.
        /// </summary>
        private bool RequestDeclarationCancel(NctsDeclaration declarationToDelete, IPersistenceController parentPersistenceController)
        {
            // The dialog writes the reason onto the header, so saving the declaration and header
            // first means the request is sent only after the reason is stored.
            return CheckForReasonForCancellation(Resources.ReasonForCancellationCaption, Resources.ReasonForCancellationDescription, declarationToDelete) &&
                   parentPersistenceController.SaveChanges(new Entity[] 
                       { declarationToDelete, declarationToDelete.NctsDeclarationHeader }) &&
                           DoSendNctsDeclarationCancellationRequest(declarationToDelete);
        }

        private bool DoSendNctsDeclarationCancellationRequest(NctsDeclaration declarationToDelete)
        {
            // The service takes an entity identifier built from NctsDeclarationID rather than the
            // entity itself.
            var declarationIdentifier =
                m_DomainEntitiesProvider.MakeEntityIdentifier<INctsDeclaration>(declarationToDelete.NctsDeclarationID);

            // Fetched outside the try, so a user service failure is logged by GetUserInformation,
            // not with the cancellation message below.
            var currentUserInformation = GetUserInformation();

            try
            {
                NctsMessageProcessingServiceClient.SendNctsDeclarationCancellation(
                    declarationIdentifier,
                    declarationToDelete.NctsDeclarationHeader.CancellationReason,
                    currentUserInformation);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x => x.Message("An unexpected error occurred when attempting to Invoke the NCTS MPE service to send cancellation")
                    .Exception(ex));
                // The rethrow means the caller gets the exception rather than a false result.
                throw;
            }
        }

        /// <summary>
        /// In a static initializer the current method's declaring type is this class, so log
        /// entries are attributed to it.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private CYRETIX.Sequoia.Common.Domain.Entities.User.IUserInformation GetUserInformation()
        {
            try
            {
                // Looks up full user details by the id held in the user info service.
                return UserServiceClient.GetUserInformationById(m_UserInfoService.UserId);
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x => x.Message("An unexpected error occurred when attempting to Invoke the User Service to GetUserInfo")
                    .Exception(ex));
                throw;
            }
        }

        private bool MarkDeclarationAsDeleted(NctsDeclaration declarationToDelete, IPersistenceController parentPersistenceController)
        {
            // A row still in the Added state has never been saved, so it is reported as deleted
            // without calling Delete or saving.
            if (declarationToDelete.RowState == DataRowState.Added)
                return true;

            // Read before Delete so that the same movement is both saved with the deletion and
            // sent in the notification.
            NctsMovement nctsMovement = declarationToDelete.NctsMovement;
            declarationToDelete.Delete();

            // The deleted declaration and its movement are saved together in one call.
            bool deleted = parentPersistenceController.SaveChanges(new Entity[] { declarationToDelete, nctsMovement });

            if (deleted)
            {
                // The movement update is announced only after a successful save.
                InversionofControlContainer.Resolve<ISendMessageService>().Send(nctsMovement, "process://process.nctsmovementupdated.nctsmovement");
            }

            return deleted;
        }

        /// <summary>
        /// Outcome of the status check and user prompt, consumed by DeleteNctsDeclaration.
        /// </summary>
        private enum DeleteActions
        {
            Delete,
            RequestCancellation,
            Cancel
        }

        private DeleteActions PromptUser(NctsDeclaration declarationToDelete)
        {
            var persistanceManager = declarationToDelete.PersistenceManager;
            // Each status row is looked up through the declaration's own persistence manager.
            // Created, transmission-failed and rejected declarations may be deleted outright.
            if ((declarationToDelete.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCreated(persistanceManager))
                || (declarationToDelete.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(persistanceManager))
                || (declarationToDelete.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationRejected(persistanceManager)))
            {
                return PromptUserToDelete();
            }
            else if ((declarationToDelete.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationMRNAllocated(persistanceManager))
                || (declarationToDelete.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationUnderControl(persistanceManager))
                || (declarationToDelete.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationGuaranteeNotValid(persistanceManager))
                || (declarationToDelete.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCancellationRequestTransmissionFailed(persistanceManager)))
            {
                return PromptUserToSendCancellationRequest();
            }
            else if (declarationToDelete.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationAcknowledged(persistanceManager))
            {
                AlertUserCannotDelete(Resources.NctsDeclarationDeleteControllerStatusProhibitsDeleteCaption, 
                    Resources.NctsDeclarationDeleteControllerStatusProhibitsDeleteMessage,
                    Resources.NctsDeclarationDeleteControllerStatusProhibitsDeleteReason);
                return DeleteActions.Cancel;
            }
            else
            {
                AlertUserCannotDelete(Resources.NctsDeclarationDeleteControllerDeleteCaption,
                    Resources.NctsDeclarationDeleteControllerCannotDeleteMessage,
                    Resources.NctsDeclarationDeleteControllerCannotDeleteReason);
                return DeleteActions.Cancel;
            }
        }

        private DeleteActions AlertUserCannotDelete(string caption, string mainInstruction, string messageText)
        {
            MessageBoxService.Alert(caption, mainInstruction, messageText);
            return DeleteActions.Cancel;
        }

        private DeleteActions PromptUserToSendCancellationRequest()
        {
            var result = MessageBoxService.PromptQuestion(
                Resources.NctsDeclarationDeleteControllerDeleteCaption,
                Resources.NctsDeclarationDeleteControllerRequestCancellationQuestion,
                Resources.NctsDeclarationDeleteControllerRequestCancellationReason);
            // Any answer other than No, not only Yes, leads to a cancellation request.
            return result != PromptQuestionResult.No
                       ? DeleteActions.RequestCancellation
                       : DeleteActions.Cancel;
        }

        private DeleteActions PromptUserToDelete()
        {
            var result = MessageBoxService.PromptDelete(Resources.NctsDeclarationDeleteControllerEntityToDelete);
            // Only an explicit Delete answer deletes; every other result cancels.
            return result == PromptDeleteResult.Delete
                       ? DeleteActions.Delete
                       : DeleteActions.Cancel;
        }

        private bool CheckForReasonForCancellation(string dialogCaption, string dialogDescription, NctsDeclaration declaration)
        {
            using(var form = new ReasonForCancellationForm(dialogCaption, dialogDescription, MessageBoxService))
            {
                // Cancel leaves the header untouched; the form returns OK only after its own
                // validation passes.
                if(form.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                    return false;

                // Read inside the using block, before the form is disposed.
                declaration.NctsDeclarationHeader.CancellationReason = form.Reason;
            }
            return true;
        }
    }
}
