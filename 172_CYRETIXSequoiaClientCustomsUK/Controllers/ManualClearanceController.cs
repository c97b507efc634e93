/*
 * Toggles the manual clearance of a declaration. SetManualClearance fetches the declaration again
 * from the data source, turns away export declarations with an alert, and checks that the user is
 * authorised. It then unsets clearance when the status is AcceptedAndCleared and sets it
 * otherwise. Each branch validates the declaration, asks the user to confirm, and calls the
 * declaration service with true or false. It reports any failure as a warning and always ends in
 * DoSave. The fetched declaration and the lazily created service client live in fields, so
 * SetManualClearance must run before the private helpers.
 */
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Client.Interface.Services;
using System;
using System.ServiceModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Customs.UK.Controllers
{
    public class ManualClearanceController : ISetManualClearanceController
    {
        #region Private fields

        /// <summary>
        /// Static logger shared by every instance, named after the declaring type through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        #endregion

        #region Ctor

        public ManualClearanceController(
            IPersistenceControllerService persistenceControllerService,
            IValidationDialogService validationDialogService, 
            IAuthorisationService authorisationService,
            IMessageBoxService messageBoxService,
            ISendMessageService sendMessageService,
            IDomainEntitiesProvider domainEntitiesProvider,
            IServiceClientFactory serviceClientFactory)
        {
            // The persistence controller is created once per instance, so the fetch in
            // SetManualClearance and the save in DoSave go through the same controller.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            ValidationDialogService = validationDialogService;
            AuthorisationService = authorisationService;
            MessageBoxService = messageBoxService;
            SendMessageService = sendMessageService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }

        #endregion

        #region Protected properties

        protected IAuthorisationService AuthorisationService { get; private set; }
        protected IValidationDialogService ValidationDialogService { get; private set; }
        protected IPersistenceController PersistenceController { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected ISendMessageService SendMessageService { get; private set; }

        #endregion

        #region ISetManualClearanceController members

        /// <summary>
        /// Set by SetManualClearance on each call, then read by SetClearance, UnsetClearance and
        /// DoSave.
        /// </summary>
        private Declaration m_Declaration;
        private IDeclarationServiceClient m_DeclarationServiceClient;

        /// <summary>
        /// The declaration is fetched again by primary key with DataSourceOnly, so the checks below
        /// see the stored state rather than the passed-in instance; the first result is taken.
        /// </summary>
        public void SetManualClearance(Declaration declaration)
        {
            //Hmm, seems weird and redundant to re-fetch, but well be safe
            m_Declaration = PersistenceController.FetchEntities<Declaration>(
                new PrimaryKeyList(new[] {declaration.PrimaryKey}),
                QueryStrategy.DataSourceOnly)[0];

            // Export declarations are rejected before the authorisation check is reached.
            if (m_Declaration.DeclarationType.IsExport)
            {
                MessageBoxService.Alert(
                    Resources.ManualClearanceNotApplicableForExportDeclarationsCaption,
                    Resources.ManualClearanceNotApplicableForExportDeclarationsMessage,
                    Resources.ManualClearanceNotApplicableForExportDeclarationsText);

                return;
            }

            // When authorisation fails, this method shows nothing itself and simply returns.
            if (!AuthorisationService.IsAuthorised("actions://declaration/uk/setManualClearance", m_Declaration))
            {
                return;
            }

            // AcceptedAndCleared is obtained through the declaration's own persistence manager; a
            // cleared declaration is unset, and every other status leads to a set.
            if (m_Declaration.DeclarationStatus == DeclarationStatus.AcceptedAndCleared(m_Declaration.PersistenceManager))
            {
                UnsetClearance();
            }
            else
            {
                SetClearance(); 
            }
        }

        /// <summary>
        /// Runs validation, then confirmation, then the service call; a failed CanSetAsCleared
        /// check or any answer but Yes stops before the service is called.
        /// </summary>
        private void SetClearance()
        {
            if (!ValidationDialogService.CheckAndNotify(
                m_Declaration.CanSetAsCleared(),
                Resources.SetManualClearanceCaption))
            {
                return;
            }

            if (MessageBoxService.PromptQuestion(
                Resources.SetManualClearancePromptCaption,
                Resources.SetManualClearancePromptQuestion,
                Resources.SetManualClearancePromptText) != PromptQuestionResult.Yes)
            {
                return;
            }

            try
            {
                // The service identifies the declaration as an IGbDeclaration built from its
                // DeclarationID.
                IEntityIdentifier declarationIdentity =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(
                        m_Declaration.DeclarationID);

                DeclarationServiceClient.SetManualClearanceState(declarationIdentity, true);
            }
            catch (FaultException<CannotSetManualClearanceFault> e)
            {
                // Each error string in the fault detail becomes a warning result, so service
                // refusals appear in the same dialog as validation failures.
                ValidationDialogService.CheckAndNotify(
                    e.Detail.Errors.Select(x => new FailedValidationResult {ErrorType = FailedValidationType.Warning, ErrorMessage = x }),
                    Resources.SetManualClearanceCaption);
            }
            catch (Exception e)
            {
                // Any other exception is logged with the declaration ID and its message shown as a
                // warning; it is not rethrown.
                Logger.Error(x => x.Message("An unexpected error occurred setting manual clearance for declaration with ID [{0}]. See error log.",
                    m_Declaration.DeclarationID).Exception(e));
                ValidationDialogService.CheckAndNotify(
                    new[] { new FailedValidationResult { ErrorType = FailedValidationType.Warning, ErrorMessage = e.Message } },
                    Resources.SetManualClearanceCaption);
            }

            // Reached after a successful call and after either caught failure alike, so pending
            // changes are saved in both cases.
            DoSave();
        }

        /// <summary>
        /// Mirrors SetClearance but validates with CanUndoManualClearance, uses the Unset captions
        /// and passes false to the service.
        /// </summary>
        private void UnsetClearance()
        {
            if (!ValidationDialogService.CheckAndNotify(
                m_Declaration.CanUndoManualClearance(),
                Resources.UnsetManualClearanceCaption))
            {
                return;
            }

            if (MessageBoxService.PromptQuestion(
                Resources.UnsetManualClearancePromptCaption,
                Resources.UnsetManualClearancePromptQuestion,
                Resources.UnsetManualClearancePromptText) != PromptQuestionResult.Yes)
            {
                return;
            }

            try
            {
                IEntityIdentifier declarationIdentity =
                    m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(
                        m_Declaration.DeclarationID);

                DeclarationServiceClient.SetManualClearanceState(declarationIdentity, false);
            }
            catch (FaultException<CannotSetManualClearanceFault> e)
            {
                ValidationDialogService.CheckAndNotify(
                    e.Detail.Errors.Select(x => new FailedValidationResult { ErrorType = FailedValidationType.Warning, ErrorMessage = x }),
                    Resources.UnsetManualClearanceCaption);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred un-setting manual clearance for declaration with ID [{0}]. See error log.",
                    m_Declaration.DeclarationID).Exception(e));
                ValidationDialogService.CheckAndNotify(
                    new[] { new FailedValidationResult { ErrorType = FailedValidationType.Warning, ErrorMessage = e.Message } },
                    Resources.UnsetManualClearanceCaption);
            }

            DoSave();
        }

        /// <summary>
        /// The modified-declaration message is sent only when SaveChanges reports true.
        /// </summary>
        private void DoSave()
        {
            if (PersistenceController.SaveChanges())
            {
                SendMessageService.Send(m_Declaration, "process://process.modified.declaration");
            }
        }

        /// <summary>
        /// Creates the client on first use and reuses it for later calls on this instance.
        /// </summary>
        private IDeclarationServiceClient DeclarationServiceClient
        {
            get
            {
                return m_DeclarationServiceClient ?? (
                    m_DeclarationServiceClient =
                        m_ServiceClientFactory.GetServiceClient<IDeclarationServiceClient>());
            }
        }

        #endregion
    }
}
