/*
 * Loads an existing unloading remarks record or builds a new one on a background worker, then
 * binds the resulting view object to the host view and hands it to two child presenters, one for
 * unloading information and one for house items. The save, send and delete commands each run the
 * view object through priority-ordered sanitisers before calling the CTC or message processing
 * services. They also consult IsDirty, the status code and the Conform flag. m_ViewObject is the
 * shared state, and it is set only when Create or Open completes successfully, so the command
 * handlers depend on one of those having finished first. Retry repeats whichever of Create or Open
 * ran last, and closing the host offers to save when there are unsaved changes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Managers.Error;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.Factories;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.Validation;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcBuilderService;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor
{
    /// <summary>
    /// Owns one view and one loaded view object at a time; the view receives this presenter through
    /// SetPresenter in the constructor.
    /// </summary>
    public class CtcUnloadingRemarksEditorHostPresenter : ICtcUnloadingRemarksEditorHostPresenter, IBaseAsynchronousDataViewPresenter
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Each service client below is obtained from the factory on first use and cached in its
        /// field, so one instance per client type serves this presenter for its lifetime.
        /// </summary>
        private ICtcBuilderServiceClient m_CtcBuilderServiceClient;

        private ICtcBuilderServiceClient CtcBuilderServiceClient
        {
            get
            {
                return m_CtcBuilderServiceClient ?? (m_CtcBuilderServiceClient =
                    m_ServiceClientFactory.GetServiceClient<ICtcBuilderServiceClient>());
            }
        }

        private ICtcServiceClient m_CtcServiceClient;

        private ICtcServiceClient CtcServiceClient
        {
            get
            {
                return m_CtcServiceClient ?? (m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>());
            }
        }

        private INctsMessageProcessingServiceClient m_NctsMessageProcessingServiceClient;

        private INctsMessageProcessingServiceClient NctsMessageProcessingServiceClient
        {
            get
            {
                return m_NctsMessageProcessingServiceClient ?? (m_NctsMessageProcessingServiceClient
                    = m_ServiceClientFactory.GetServiceClient<INctsMessageProcessingServiceClient>());
            }
        }

        public ICommand ShowErrorsCommand { get; private set; }
        /// <summary>
        /// Rule context passed to the validation controller when checking remarks before
        /// transmission.
        /// </summary>
        private const string SEND_UNLOADING_REMARKS_CONTEXT = "SendUnloadingRemarks";

        /// <summary>
        /// Null until a background fetch or build completes successfully; replaced on each
        /// successful completion.
        /// </summary>
        private CtcUnloadingRemarksViewObject m_ViewObject;
        /// <summary>
        /// Set by Create or Open to repeat that same call with the same references, so the Retry
        /// command re-runs whichever of the two was called most recently.
        /// </summary>
        private Action m_RetryCommandAction;
        /// <summary>
        /// Child presenters resolved in SetupSubordinatePresenters, switched between read-only and
        /// editable as Conform changes, and torn down in HostClosed.
        /// </summary>
        private ICtcUnloadingRemarksUnloadingInformationPresenter m_UnloadingInformationPresenter;
        private ICtcUnloadingRemarksHouseItemPresenter m_UnloadingHouseitemPresenter;

        private readonly IEventAggregator m_EventAggregator;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IShowCtcErrorDialogManager m_ShowErrorDialogManager;
        private readonly ICtcUnloadingRemarksSanitiserFactory m_CtcUnloadingRemarksSanitiserFactory;
        /// <summary>
        /// Holds the log viewer presenter resolved by the most recent view messages command.
        /// </summary>
        private ICtcMessageLogViewerPresenter m_CtcMessageLogViewerPresenter;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly ICtcValidationController m_CtcValidationController;
        /// <summary>
        /// Logger keyed to this class through reflection on the declaring type of the static
        /// initialiser.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public ICtcUnloadingRemarksEditorHostView View { get; }

        /// <summary>
        /// Stores the dependencies and creates the commands before the view receives the presenter,
        /// so the commands already exist if the view reads them during SetPresenter.
        /// </summary>
        public CtcUnloadingRemarksEditorHostPresenter(ICtcUnloadingRemarksEditorHostView view,
            IDelegateCommandFactory delegateCommandFactory, IServiceClientFactory serviceClientFactory,
            IMessageBoxService messageBoxService, IUnityContainer unityContainer, IEventAggregator eventAggregator,
            IValidationDialogService validationDialogService, IShowCtcErrorDialogManager showErrorDialogManager,
            ICtcUnloadingRemarksSanitiserFactory ctcUnloadingRemarksSanitiserFactory,
            ISequoiaEntityLookupService lookupService, IAuthorisationService authorisationService,
            ICtcValidationController ctcValidationController)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;
            m_UnityContainer = unityContainer;
            View = view;
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;
            m_ShowErrorDialogManager = showErrorDialogManager;
            m_CtcUnloadingRemarksSanitiserFactory = ctcUnloadingRemarksSanitiserFactory;
            m_LookupService = lookupService;
            m_AuthorisationService = authorisationService;
            m_CtcValidationController = ctcValidationController;

            CreateCommands(delegateCommandFactory);

            view.SetPresenter(this);
        }

        /// <summary>
        /// Records the retry action first, so a failed build can be repeated with the same trader
        /// reference and MRN.
        /// </summary>
        public void Create(string traderReference, string movementReferenceNumber)
        {
            m_RetryCommandAction = () => Create(traderReference, movementReferenceNumber);
            CreateUnloadingRemarksAsync(traderReference, movementReferenceNumber);
        }

        /// <summary>
        /// Same pattern as Create, but loads stored remarks instead of building new ones.
        /// </summary>
        public void Open(string traderReference, string movementReferenceNumber)
        {
            m_RetryCommandAction = () => Open(traderReference, movementReferenceNumber);
            FetchCtcUnloadingRemarksAsync(traderReference, movementReferenceNumber);
        }


        /// <summary>
        /// The first delegate runs the service calls off the UI thread and passes the view object
        /// out through e.Result; the second runs on completion and does all view work.
        /// </summary>
        private void FetchCtcUnloadingRemarksAsync(string traderReference, string movementReferenceNumber)
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    var response = CtcServiceClient.GetCtcUnloadingRemarks(traderReference, movementReferenceNumber);

                    // Remarks with an empty Guid id are created locally through the service, and
                    // the returned id is written back before wrapping, so later saves and deletes
                    // carry that id.
                    if (response.CtcUnloadingRemarks.Id == Guid.Empty)
                    {
                        response.CtcUnloadingRemarks.Id = CtcServiceClient.CreateUnloadingRemarksLocally(traderReference, movementReferenceNumber);
                    }

                    var viewObject = new CtcUnloadingRemarksViewObject(response.CtcArrivedDeclaration, response.CtcUnloadingRemarks);
                    e.Result = viewObject;
                },
                (obj, e) =>
                {
                    try
                    {
                        // An exception thrown in the work delegate arrives here as e.Error and
                        // produces the Opening error view, from which Retry can repeat the call.
                        if (e.Error != null)
                        {
                            ShowErrorView("Opening");
                            return;
                        }

                        m_ViewObject = (CtcUnloadingRemarksViewObject)e.Result;
                        View.SetBindingSource(m_ViewObject);

                        // Child presenters are set up only after the binding source is assigned,
                        // since they receive the same view object.
                        SetupSubordinatePresenters();
                        // The messages button appears only when the summary exists and has at
                        // least one entry.
                        if (m_ViewObject.WrappedEntity.MessagesSummary != null && m_ViewObject.WrappedEntity.MessagesSummary.Any())
                            View.DisplayShowMessagesButton();
                        // Cleared after binding and child setup, so a freshly opened record does
                        // not count as having unsaved changes.
                        m_ViewObject.IsDirty = false;


                        View.IsBusy = false;
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(c =>
                            c.Message(
                                "An unexpected exception occurred when setting up the CTC Arrival Editor Host View").Exception(ex));
                        ShowErrorView("Opening");
                    }
                });

            // Busy is set before the worker starts and cleared only on the successful completion
            // path.
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Prompts only when the loaded remarks are dirty; otherwise cancel keeps whatever value
        /// the caller passed in. The close-related-views event is then published with the trader
        /// reference.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_ViewObject?.IsDirty == true)
            {
                PromptUserToSaveAndProcess(out cancel);
            }

            m_EventAggregator
                .GetEvent<CloseRelatedViewEvent>()
                .Publish(GetCloseRelatedEntitiesViewPayload());
        }

        /// <summary>
        /// Uses the trader reference as the unique reference, which is null when no view object has
        /// loaded, together with the Ncts5CtcGoods parent form type.
        /// </summary>
        private CloseRelatedViewEventPayload GetCloseRelatedEntitiesViewPayload()
        {
            return new CloseRelatedViewEventPayload()
            {
                UniquieReference = m_ViewObject?.WrappedEntity?.TraderReference,
                ParentFormType = ParentFormType.Ncts5CtcGoods
            };
        }

        /// <summary>
        /// Detaches the Conform handler added in SetupSubordinatePresenters, tears down both child
        /// presenters, and notifies the view if it implements INotifyWindowClosed.
        /// </summary>
        public void HostClosed()
        {
            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }

            m_UnloadingInformationPresenter?.TearDown();
            m_UnloadingHouseitemPresenter?.TearDown();
            (View as INotifyWindowClosed)?.HostClosed();
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            // Only the send command is created with an action URI argument.
            SendCommand = delegateCommandFactory.CreateDelegateCommand<object>(SendCommandHandler, "action://ncts/unloadingRemarks/send");
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            ViewMessagesCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewMessagesCommandHandler);
            ToolsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ToolsCommandHandler);
            ShowErrorsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowErrorsCommandHandler);
        }

        private void ShowErrorsCommandHandler(object obj)
        {
            Logger.Debug(
                            x => x.Message("About to invoke the Show Error Dialog Manager for CTC unloading remarks matching ID: [{0}]",
                                m_ViewObject.WrappedEntity.Id));

            // Passes the messages summary and trader reference of the loaded remarks to the error
            // dialog manager, tagged as unloading remarks.
            m_ShowErrorDialogManager.ShowMostRecentErrors(m_ViewObject.WrappedEntity.MessagesSummary, m_ViewObject.WrappedEntity.TraderReference, CtcEntityTypeEnum.UnloadingRemarks);
        }

        private void ToolsCommandHandler(object obj)
        {
            m_MessageBoxService.AlertNotImplemented();
        }

        private void ViewMessagesCommandHandler(object obj)
        {
            // A presenter is resolved from the container on every invocation, and its view is
            // placed into the host view.
            m_CtcMessageLogViewerPresenter = m_UnityContainer.Resolve<ICtcMessageLogViewerPresenter>();
            m_CtcMessageLogViewerPresenter.ShowMessages(m_ViewObject.WrappedEntity.MessagesSummary, m_ViewObject.WrappedEntity);

            View.SetMessageView(m_CtcMessageLogViewerPresenter.View);
        }

        /// <summary>
        /// Sanitises with the validation subset of sanitisers, refuses when the status forbids
        /// deletion, asks for confirmation, and calls the service only when a latest status code
        /// exists. Remarks without one simply close the view.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            var sanitisedUnloadingRemarks = GetSanitisedWrappedDomainObject(isValidating: true);

            if (ShouldPreventCtcUnloadingRemarksDeletion(sanitisedUnloadingRemarks))
            {
                return;
            }

            if (ConfirmUnloadingRemarksDeletion())
            {
                try
                {
                    if (sanitisedUnloadingRemarks.LatestStatusCode.HasValue)
                    {
                        Logger.Debug(
                            x => x.Message("About to invoke CTC service to delete CTC unloading remarks for Trader Reference: [{0}],  MRN: [{1}]",
                                sanitisedUnloadingRemarks.TraderReference, sanitisedUnloadingRemarks.MovementReferenceNumber));

                        CtcServiceClient.DeleteCtcUnloadingRemarks(sanitisedUnloadingRemarks.TraderReference, sanitisedUnloadingRemarks.MovementReferenceNumber);
                    }

                    // Cleared before publishing the close, so HostClosing does not prompt to save
                    // remarks that were just deleted.
                    m_ViewObject.IsDirty = false;
                    m_EventAggregator.GetEvent<CloseViewEvent>()
                        .Publish(View);
                }
                catch (FaultException<CtcUnloadingRemarksValidationFault> ex)
                {
                    // Service validation faults list their messages under the caption "Cannot
                    // delete NCTS unloading remarks".
                    DisplayValidationErrors(ex, "delete");
                }
                catch (Exception ex)
                {
                    DeletionExceptionHandling(sanitisedUnloadingRemarks, ex);
                }
            }
        }

        /// <summary>
        /// Logs the remarks id and shows the delete failure text under the send caption and
        /// instruction resources.
        /// </summary>
        private void DeletionExceptionHandling(ICtcUnloadingRemarks sanitisedUnloadingRemarks, Exception ex)
        {
            Logger.Error(
                            c =>
                                c.Message("An unexpected error occurred deleting a CTC unloading remarks ID matching ID: {0}",
                                    sanitisedUnloadingRemarks.Id).Exception(ex));
            m_MessageBoxService.Alert(Resources.SendCtcUnloadingRemarksMessageCaption, Resources.SendCtcUnloadingRemarksMessageInstruction, Resources.DeleteCtcUnloadingRemarksExceptionMessage);
        }

        /// <summary>
        /// Only an explicit Yes confirms; No and any other prompt result return false.
        /// </summary>
        private bool ConfirmUnloadingRemarksDeletion()
        {
            switch (m_MessageBoxService.PromptDelete(Resources.CtcUnloadingRemarksDeletePromptText))
            {
                case PromptDeleteResult.Yes:
                    return true;
                case PromptDeleteResult.No:
                    return false;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Returns true, after alerting, when the lookup for the latest status code says deletion
        /// is not allowed. Remarks with no status code can always be deleted.
        /// </summary>
        private bool ShouldPreventCtcUnloadingRemarksDeletion(ICtcUnloadingRemarks sanitisedUnloadingRemarks)
        {
            if (sanitisedUnloadingRemarks.LatestStatusCode.HasValue)
            {
                var statusCode = m_LookupService.GetSingleLookup<ICtcStatusLookup>("Code={0}", sanitisedUnloadingRemarks.LatestStatusCode.Value);

                if (!statusCode.CanDeleteUnloadingRemarks)
                {
                    m_MessageBoxService.Alert(Resources.CtcUnloadingRemarksDeletionDeniedCaption, Resources.CtcUnloadingRemarksDeletionDeniedMessage, string.Empty);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Order matters: authorisation, then validation for transmission, then a save when dirty,
        /// then the send, and finally closing the view. A failed save stops the send, so the
        /// service only ever receives persisted data.
        /// </summary>
        private void SendCommandHandler(object obj)
        {
            if (!IsAuthorisedToTransmitUnloadingRemarks()) return;
            if (!IsValidForTransmission()) return;

            if (m_ViewObject.IsDirty && !DoSave())
            {
                return;
            }

            try
            {
                // Sends by trader reference and MRN, so the saved server copy is what gets
                // transmitted, not the in-memory view object.
                NctsMessageProcessingServiceClient.SendCtcUnloadingRemarks(m_ViewObject.WrappedEntity.TraderReference, m_ViewObject.MovementReferenceNumber);

                m_EventAggregator.GetEvent<CloseViewEvent>()
                    .Publish(View);

            }
            catch (FaultException<CtcUnloadingRemarksValidationFault> ex)
            {
                DisplayValidationErrors(ex, "send");
            }
            catch (FaultException<CtcUnloadingRemarksSendValidationFault> ex)
            {
                // Each string in the send fault becomes an error-type result, shown under the
                // caption "Cannot send NCTS unloading remarks".
                var failedValidationResults = ex.Detail.ValidationErrors.Select(validationError =>
                    new FailedValidationResult
                    {
                        ErrorMessage = validationError,
                        ErrorType = FailedValidationType.Error
                    }).Cast<IFailedValidationResult>().ToList();

                m_ValidationDialogService.CheckAndNotify(failedValidationResults, "Cannot send NCTS unloading remarks");
            }
            catch (Exception ex)
            {
                // Any other failure is logged with the remarks id, and the generic send alert is
                // shown; the view stays open.
                Logger.Error(
                            x =>
                                x.Message("An unexpected error occurred sending a CTC Unloading Remarks ID matching ID: {0}",
                                    m_ViewObject.WrappedEntity.Id).Exception(ex));
                m_MessageBoxService.Alert(Resources.SendCtcUnloadingRemarksMessageCaption, Resources.SendCtcUnloadingRemarksMessageInstruction, Resources.SendCtcUnloadingRemarksMessageText);
            }
        }


        /// <summary>
        /// Returns true when the latest status is one of the four submitted or released codes
        /// listed below. A null status returns false, so remarks that have never been processed
        /// stay editable and sendable.
        /// </summary>
        private bool IsUnloadingRemarksStateInValid()
        {
            if (!m_ViewObject.WrappedEntity.LatestStatusCode.HasValue) return false;

            var result = new[]
                {
                    CtcStatusCodes.GoodsReleasedFromTransit,
                    CtcStatusCodes.UnloadingRemarksSubmitted,
                    CtcStatusCodes.UnloadingRemarksGoodsReleasedFromTransit,
                    CtcStatusCodes.UnloadingRemarksSubmitting
                }
                .Contains(m_ViewObject.WrappedEntity.LatestStatusCode.Value);
            return result;
        }

        /// <summary>
        /// Checks run from cheapest to most involved: null guard, view control validation, status
        /// state, and then the rules engine for the send context.
        /// </summary>
        private bool IsValidForTransmission()
        {
            if (m_ViewObject == null) return false;

            var isValid = View.Validate();
            if (!isValid)
            {
                return false;
            }

            if (IsUnloadingRemarksStateInValid())
            {
                string caption = Resources.InvalidUnloadingRemarksStateCaption;
                string message = Resources.InvalidUnloadingRemarksSendMessage;

                m_MessageBoxService.Alert(caption, message, null);
                return false;
            }

            if (!ValidateAndPublishShowCtcUnloadingRemarksValidationResultsEvent(SEND_UNLOADING_REMARKS_CONTEXT)) return false;

            return true;
        }

        /// <summary>
        /// Sanitises the view object, maps it to the Helios contract and runs the rules for the
        /// given context. Any result that is not a warning publishes the results event and returns
        /// false. For example, two warnings and one error give one remaining result, so the event
        /// is raised and sending stops; two warnings alone return true.
        /// </summary>
        private bool ValidateAndPublishShowCtcUnloadingRemarksValidationResultsEvent(string validationRuleContext)
        {
            Logger.Debug(
    x => x.Message("Invoking CTC Unloading Remarks Validation Rule Controller for context of: [{0}], where unloading remarks Movement Reference Number: [{1}] ",
        validationRuleContext, m_ViewObject.MovementReferenceNumber));

            // Sanitising here mutates m_ViewObject in place before mapping, so the rules see the
            // same values that a following save would send.
            var remarksDto = Ncts5UnloadingRemarksHeliosDtoMapper.ToHeliosContract(GetSanitisedWrappedDomainObject(true));

            //Only show validation errors
            var validationResults = m_CtcValidationController.Validate(remarksDto, validationRuleContext)
                .Where(x=> x.Severity != ValidationSeverity.Warning);
            // Count() enumerates the deferred filter over the controller results at this point.
            if (validationResults.Count() > 0)
            {
                m_EventAggregator.GetEvent<ShowCtcUnloadingRemarksValidationResultsEvent>().Publish(
                    new ShowCtcUnloadingRemarksValidationResultsEventArgs
                    {
                        ValidationErrorsDetected = true,
                        ViewObject = m_ViewObject,
                        RuleContext = validationRuleContext
                    });

                return false;
            }
            return true;
        }


        /// <summary>
        /// Only Conform explicitly false needs the unsatisfactory send permission; true or null
        /// pass straight through.
        /// </summary>
        private bool IsAuthorisedToTransmitUnloadingRemarks()
        {
            //Conform is default null with no radio button selected so add as well
            if (m_ViewObject.Conform.HasValue)
            {
                if (!m_ViewObject.Conform.Value)
                {
                    // When permission is missing, the denial alert is shown and the send is
                    // stopped.
                    if (m_AuthorisationService.IsAuthorised("action://ncts/unloadingRemarks/send/unsatisfactory", null))
                    {
                        return true;
                    }

                    m_MessageBoxService.Alert(Resources.PermissionDeniedCaption, Resources.PermissionDeniedMainInstruction, Resources.UnloadingPermissionSendUnsatisfactoryUnloadingRemarksDeniedMessage);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The view closes only after a successful save; any failure leaves it open with the error
        /// already shown.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            if (!DoSave())
                return;

            m_EventAggregator.GetEvent<CloseViewEvent>()
                .Publish(View);
        }

        /// <summary>
        /// Runs the status check, view validation, entity validation, then sanitising and the
        /// service save. The id returned by the service is written back, so the first save of a
        /// newly built record gives it its server id. IsDirty is cleared only when the save
        /// succeeds.
        /// </summary>
        private bool DoSave()
        {
            //Don't allow saving once the unloading remarks are submitted or the goods are released from transit
            if (IsUnloadingRemarksStateInValid())
            {
                string caption = Resources.InvalidUnloadingRemarksStateCaption;
                string message = Resources.InvalidUnloadingRemarksSaveMessage;

                m_MessageBoxService.Alert(caption, message, null);
                return false;
            }

            if (!View.Validate())
            {
                return false;
            }

            // Entity-level validation at commit type, separate from the view controls checked just
            // above.
            if (!ValidateInput())
            {
                return false;
            }

            try
            {
                var sanitisedUnloadingRemarks = GetSanitisedWrappedDomainObject(isValidating: true);

                m_ViewObject.WrappedEntity.Id = CtcServiceClient.SaveCtcUnloadingRemarks(sanitisedUnloadingRemarks);
                m_ViewObject.IsDirty = false;
            }
            catch (FaultException<CtcUnloadingRemarksValidationFault> ex)
            {
                DisplayValidationErrors(ex, "save");
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(
                             c => c.Message("An unexpected exception occurred when saving an NCTS CTC Unloading Remarks")
                                   .Exception(ex));
                // Unexpected save failures are logged and shown with an error icon, and false is
                // returned so callers abort their next step.
                m_MessageBoxService.Alert("Save NCTS Transit Unloading Remarks", "An unexpected error occurred",
                    "An unexpected error occurred when trying to save an NCTS CTC Unloading Remarks. If this problem persists, please contact the CYRETIX Helpdesk",
                    DialogIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// Takes the factory's sanitisers, keeps only those flagged for validation when
        /// isValidating is true, and runs them by ascending Priority against m_ViewObject. For
        /// example, priorities 2 and 1 run as 1 then 2. The returned entity is the same wrapped
        /// instance that the sanitisers changed.
        /// </summary>
        private ICtcUnloadingRemarks GetSanitisedWrappedDomainObject(bool isValidating)
        {
            var sanitisers = m_CtcUnloadingRemarksSanitiserFactory.GetUnloadingRemarksSanitisers();

            if (isValidating)
            {
                sanitisers = sanitisers.Where(x => x.ExecuteSanitiserWhenValidating).ToList();
            }

            foreach (var ctcUnloadingRemarksSanitiser in sanitisers.OrderBy(x => x.Priority))
            {
                ctcUnloadingRemarksSanitiser.Sanitise(m_ViewObject);
            }

            return m_ViewObject.WrappedEntity;
        }

        /// <summary>
        /// Validates for commit up to and including the Error level.
        /// </summary>
        private static ValidationContext SetUnloadingRemarksValidationContext()
        {
            return new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };
        }

        /// <summary>
        /// Maps each entity validation message to an error result; with none, it returns true.
        /// Otherwise the dialog service's return value decides whether the save proceeds.
        /// </summary>
        private bool ValidateInput()
        {
            var failedValidationResults = m_ViewObject.WrappedEntity.Validate(SetUnloadingRemarksValidationContext())
                .Select(validationError => new FailedValidationResult { ErrorMessage = validationError.ErrorMessage, ErrorType = FailedValidationType.Error })
                .Cast<IFailedValidationResult>().ToList();

            if (failedValidationResults.Any())
            {
                return m_ValidationDialogService.CheckAndNotify(failedValidationResults);
            }

            return true;
        }


        /// <summary>
        /// The action word is placed into the caption, for example "save" gives "Cannot save NCTS
        /// unloading remarks".
        /// </summary>
        private void DisplayValidationErrors(FaultException<CtcUnloadingRemarksValidationFault> ex,
            string actionCausedError)
        {
            var failedValidationResults = ex.Detail.ValidationErrors.Select(validationResult =>
                new FailedValidationResult
                {
                    ErrorMessage = validationResult,
                    ErrorType = FailedValidationType.Error
                })
                .Cast<IFailedValidationResult>().ToList();

            m_ValidationDialogService.CheckAndNotify(failedValidationResults, $"Cannot {actionCausedError} NCTS unloading remarks");
        }

        private void RetryCommandHandler(object obj)
        {
            // Replays the Create or Open call stored in m_RetryCommandAction.
            m_RetryCommandAction.Invoke();
        }

        /// <summary>
        /// Mirrors the fetch flow, but builds new remarks through the builder service and reports
        /// failures as Creating.
        /// </summary>
        private void CreateUnloadingRemarksAsync(string traderRefernce, string movementReference)
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    var newUnloadingRemarks = CtcBuilderServiceClient.BuildNewCtcUnloadingRemarks(traderRefernce, movementReference);
                    var viewObject = new CtcUnloadingRemarksViewObject(newUnloadingRemarks.CtcArrivedDeclaration, newUnloadingRemarks.CtcUnloadingRemarks);

                    e.Result = viewObject;
                },
                (obj, e) =>
                {
                    try
                    {
                        if (e.Error == null)
                        {
                            m_ViewObject = (CtcUnloadingRemarksViewObject)e.Result;
                            View.SetBindingSource(m_ViewObject);

                            SetupSubordinatePresenters();

                            // Newly built remarks start dirty, unlike opened ones, so closing the
                            // host without saving triggers the save prompt.
                            m_ViewObject.IsDirty = true;
                            View.IsBusy = false;
                        }
                        else
                        {
                            ShowErrorView("Creating");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(c => c.Message("An unexpected exception occured when attempting to build CTC Unloading Remarks for CTC Movement Editor Host View").Exception(ex));
                        ShowErrorView("Creating");
                    }
                });

            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Read-only is true when Conform is null and otherwise equals Conform: null gives
        /// read-only, true gives read-only, and false gives editable. The information presenter is
        /// resolved by its named registration, while the house item presenter uses the default
        /// registration.
        /// </summary>
        private void SetupSubordinatePresenters()
        {
            bool readOnly =
                m_ViewObject.Conform == null
                    ? true
                    : m_ViewObject.Conform.Value;

            m_UnloadingInformationPresenter = m_UnityContainer.Resolve<ICtcUnloadingRemarksUnloadingInformationPresenter>("presenter://unloadingRemarksUnloadingInformationPresenter");
            m_UnloadingInformationPresenter?.SetupPresenter(m_ViewObject, readOnly);
            View.SetUnloadingInformationPage(m_UnloadingInformationPresenter?.View);

            m_UnloadingHouseitemPresenter = m_UnityContainer.Resolve<ICtcUnloadingRemarksHouseItemPresenter>();
            m_UnloadingHouseitemPresenter?.SetupPresenter(m_ViewObject, readOnly);
            View.SetHouseItemDataPage(m_UnloadingHouseitemPresenter?.View);
            // Subscribes on the current view object, and HostClosed unsubscribes from whichever
            // view object is current at that point.
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Reacts only to changes of Conform that leave it non-null, and passes its value to both
        /// children. If Conform changes back to null, the existing read-only state is left as it
        /// was.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(m_ViewObject.Conform))
                return;
            if (m_ViewObject.Conform == null)
                return;

            m_UnloadingInformationPresenter?.ToggleControlsReadOnly(m_ViewObject.Conform.Value);
            m_UnloadingHouseitemPresenter?.ToggleControlsReadOnly(m_ViewObject.Conform.Value);
        }


        /// <summary>
        /// The action selects the error code, and both known actions share one detail resource
        /// formatted with the action. The title becomes, for example, "Opening CTC Unloading
        /// Remarks", and the last argument labels the retry button. Any other action gives a null
        /// code and empty detail.
        /// </summary>
        private void ShowErrorView(string action)
        {
            string errorCode = null;
            string errorDetail = string.Empty;
            switch (action)
            {
                case "Creating":
                    errorCode = Constants.ErrorCodes.CtcUnloadingRemarksBuildError;
                    errorDetail = Resources.CtcTransitMovementEditorHostPresenterErrorDetail;
                    break;
                case "Opening":
                    errorCode = Constants.ErrorCodes.CtcUnloadingRemarksFetchError;
                    errorDetail = Resources.CtcTransitMovementEditorHostPresenterErrorDetail;
                    break;
            }

            View.ShowError(errorCode, string.Format("{0} CTC Unloading Remarks", action),
                string.Format(errorDetail, action), "Retry");
        }

        /// <summary>
        /// No allows the close without saving and Cancel blocks it; any other result, such as Yes,
        /// attempts a save, and the close is blocked if that save fails.
        /// </summary>
        private void PromptUserToSaveAndProcess(out bool cancel)
        {
            var result = m_MessageBoxService.PromptSave();

            switch (result)
            {
                case PromptSaveResult.No:
                    cancel = false;
                    return;
                case PromptSaveResult.Cancel:
                    cancel = true;
                    return;
            }

            if (!DoSave())
            {
                cancel = true;
                return;
            }

            cancel = false;
        }

        public ICommand SaveCommand { get; private set; }
        public ICommand SendCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand ViewMessagesCommand { get; private set; }
        public ICommand ToolsCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }
    }
}
