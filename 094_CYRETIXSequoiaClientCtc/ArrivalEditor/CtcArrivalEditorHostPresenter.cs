/*
 * Drives the editor window for a transit arrival record. Create builds a new arrival from a
 * movement through the builder service, and Open fetches a stored one. Both load the record in a
 * background worker, then wrap it in a view object, attach a header presenter and bind the view.
 * The save, send, delete, validate, message and retry commands all act on that shared view object
 * and trader reference, so Create or Open must finish loading before any of them runs. Closing
 * first offers to save unsaved changes, then publishes an event so related views close, and
 * finally tears down the child presenters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjectPopulators;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Managers.Error;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.Sanitisers;
using CYRETIX.Sequoia.Client.Ctc.Validation;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CtcBuilderService;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;

using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation;
using Arrival = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Arrival;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using ValidationContext = CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext;

namespace CYRETIX.Sequoia.Client.Ctc.ArrivalEditor
{
    public class CtcArrivalEditorHostPresenter : ICtcArrivalEditorHostPresenter, IBaseAsynchronousDataViewPresenter
    {
        #region Private Fields

        /// <summary>
        /// Static, so every instance shares one logger, named after the declaring type found
        /// through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory()
            .GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Assigned only in the two load-completion handlers, so it stays null until a load
        /// succeeds. Most handlers dereference it directly; HostClosing and the close payload use
        /// null-conditional access.
        /// </summary>
        private  CtcArrivalViewObject m_ViewObject;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private ICtcServiceClient m_CtcServiceClient;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IUnityContainer m_UnityContainer;
        /// <summary>
        /// Set by Create and Open to replay that same call with the same arguments, so the view's
        /// Retry button repeats whichever load last failed.
        /// </summary>
        private Action m_RetryCommandAction;
        private ICtcArrivalHeaderPresenter m_CtcArrivalHeaderPresenter;
        /// <summary>
        /// Backing cache for CtcMovement; read it through the property so the lazy fetch happens.
        /// </summary>
        private ICtcMovement m_CtcMovementDoNotUseDirectly;
        private string m_TraderReference;
        private readonly IArrivalViewObjectPopulatorFactory m_ViewObjectPopulatorFactory;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ICtcArrivalSanitiserFactory m_CtcArrivalSanitiserFactory;
        private readonly IShowCtcErrorDialogManager m_ShowErrorDialogManager;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private INctsMessageProcessingServiceClient m_NctsMessageProcessingServiceClient;
        private ICtcMessageLogViewerPresenter m_CtcMessageLogViewerPresenter;
        private readonly ICtcValidationController m_CtcValidationController;
        /// <summary>
        /// Starts true. A completed Create sets it false and a completed Open sets it true. DoSave
        /// uses it to clear the status description on an arrival that has never been stored.
        /// </summary>
        private bool m_IsArrivalPreviouslySaved = true;

        #endregion

        #region Public Properties
        public ICommand RetryCommand { get; private set; }
        public ICtcArrivalEditorHostView View { get; }
        public ICommand SaveCommand { get; private set; }
        public ICommand SendCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand ViewMessagesCommand { get; private set; }
        public ICommand ShowErrorsCommand { get; private set; }
        public ICommand ValidateArrivalCommand { get; private set; }

        #endregion


        /// <summary>
        /// Created by the factory on first use and reused after that. Open's background work and
        /// the command handlers both reach the service through this property.
        /// </summary>
        private ICtcServiceClient CtcServiceClient
        {
            get { return m_CtcServiceClient ?? (m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>()); }
        }

        private INctsMessageProcessingServiceClient NctsMessageProcessingServiceClient
        {
            get { return m_NctsMessageProcessingServiceClient ?? (m_NctsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<INctsMessageProcessingServiceClient>()); }
        }

        /// <summary>
        /// Fetched on first read by the current m_TraderReference and cached afterwards, so later
        /// changes to the reference do not refresh it.
        /// </summary>
        public ICtcMovement CtcMovement
        {
            get { return m_CtcMovementDoNotUseDirectly ?? (m_CtcMovementDoNotUseDirectly = CtcServiceClient.GetCtcMovement(m_TraderReference).CtcMovement); }
        }

        #region Constructors

        /// <summary>
        /// Stores the injected services and builds the commands before calling View.SetPresenter,
        /// so the view can bind to commands that already exist.
        /// </summary>
        public CtcArrivalEditorHostPresenter(
                                            ICtcArrivalEditorHostView view,
                                            IServiceClientFactory serviceClientFactory,
                                            IDelegateCommandFactory delegateCommand,
                                            IMessageBoxService messageBoxService,
                                            IUnityContainer unityContainer,
                                            IArrivalViewObjectPopulatorFactory viewObjectPopulatorFactory,
                                            IAuthorisationService authorisationService,
                                            IValidationDialogService validationDialogService,
                                            IEventAggregator eventAggregator,
                                            ICtcArrivalSanitiserFactory ctcArrivalSanitiserFactory,
                                            IShowCtcErrorDialogManager showErrorDialogManager,
                                            ISequoiaEntityLookupService lookupService,
                                            ICtcValidationController ctcValidationController)
        {
           
            View = view;
            m_ViewObjectPopulatorFactory = viewObjectPopulatorFactory;
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;
            m_UnityContainer = unityContainer;
            m_AuthorisationService = authorisationService;
            m_ValidationDialogService = validationDialogService;
            m_EventAggregator = eventAggregator;
            m_CtcArrivalSanitiserFactory = ctcArrivalSanitiserFactory;
            m_ShowErrorDialogManager = showErrorDialogManager;
            m_LookupService = lookupService;
            m_CtcValidationController = ctcValidationController;

            CreateCommands(delegateCommand);

            View.SetPresenter(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each command wraps a handler that ignores its parameter. The handlers assume
        /// m_ViewObject is loaded.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            SendCommand = delegateCommandFactory.CreateDelegateCommand<object>(SendCommandHandler);
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler);
            ViewMessagesCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewMessagesCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            ShowErrorsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowErrorsCommandHandler);
            ValidateArrivalCommand = delegateCommandFactory.CreateDelegateCommand<object>(ValidateArrivalCommandHandler);
        }

        /// <summary>
        /// Uses the same "SendArrival" rule context as sending. When any rule fails, the results
        /// event has already been published, so only the all-passed case shows this confirmation
        /// alert.
        /// </summary>
        private void ValidateArrivalCommandHandler(object obj)
        {
            if (!ValidateAndPublishShowCtcArrivalValidationResultsEvent("SendArrival"))
            {
                return;
            }

            m_MessageBoxService.Alert(
                Resources.ArrivalValidationMessageCaption,
                Resources.ArrivalValidationNoFailureInstructions,
                Resources.ArrivalValidationNoFailureMessageText);
        }

        /// <summary>
        /// Hands the arrival's message summary and trader reference to the dialog manager, which
        /// picks the most recent errors to show.
        /// </summary>
        private void ShowErrorsCommandHandler(object obj)
        {
            Logger.Debug(x => x.Message("About to invoke the Show Error Dialog Manager for CTC arrival matching Trader Reference: [{0}]", m_TraderReference));
            m_ShowErrorDialogManager.ShowMostRecentErrors(m_ViewObject.WrappedEntity.MessagesSummary,
                                                          m_TraderReference, CtcEntityTypeEnum.Arrival);
        }

        /// <summary>
        /// Replays the load captured by Create or Open.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            m_RetryCommandAction.Invoke();
        }

        /// <summary>
        /// The closure captures ctcMovement and templateName, so a retry rebuilds from the same
        /// movement and template.
        /// </summary>
        public void Create(ICtcMovement ctcMovement, string templateName)
        {
            m_TraderReference = ctcMovement.TraderReference;

            m_RetryCommandAction = delegate
            {
                CreateArrivalAsync(ctcMovement, templateName);
            };

            CreateArrivalAsync(ctcMovement, templateName);
        }

        /// <summary>
        /// Runs inside the background work, before the view object is bound. The display value maps
        /// true to "Yes", false to "No" and an unset flag to null, matching the two-item list. The
        /// populators then run in the order the factory returns them.
        /// </summary>
        private void BuildViewObject(CtcArrivalViewObject viewObject)
        {
            viewObject.SimplifiedProcedureItems = new List<string>(){"No", "Yes"};
            viewObject.IsSimplifiedDisplayValue = viewObject.IsSimplified.HasValue ? (viewObject.IsSimplified == true ? "Yes" : "No") : null;

                // Populate the view object with other properties set on the other xsd variables, which aren't set on the NCTS screens
            var viewObjectParsers = m_ViewObjectPopulatorFactory.GetViewObjectPopulators();

            foreach (var viewObjectPopulator in viewObjectParsers)
            {
                viewObjectPopulator.PopulateViewObject(viewObject);
            }
        }

        /// <summary>
        /// A new builder service client is fetched for each build, unlike the cached CTC client.
        /// IsBusy is set before the worker starts, so the progress indicator covers the whole
        /// build.
        /// </summary>
        private void CreateArrivalAsync(ICtcMovement ctcMovement, string templateName)
        {
            // Create a new Background Worker
            IBackgroundWorker backgroundWorker = (new WrappedBackgroundWorkerProvider()).GetBackgroundWorker(delegate(object obj, DoWorkEventArgs e)
            {
                var ctcBuilderServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcBuilderServiceClient>();

                // The builder returns a fresh arrival for the movement and template; it is wrapped
                // in a new view object.
                var ctcArrivalViewObject = new CtcArrivalViewObject(ctcBuilderServiceClient.BuildCtcArrival(ctcMovement, templateName).CtcArrival);
                BuildViewObject(ctcArrivalViewObject);

                // Set the result of the completed processing
                e.Result = ctcArrivalViewObject;
            }, CreateCtcArrivalCompleted);

            // Set the signify to the UI to show the progress bar
            View.IsBusy = true;

            // Start the asynchronous run to create a CTC Arrival
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// On success, the header presenter is set up before the binding source is attached. The
        /// record is marked dirty because a built arrival is not yet stored: closing then prompts
        /// to save, and Save actually persists it instead of just closing. On failure the error is
        /// logged and the view shows an error with a "Retry" option.
        /// </summary>
        private void CreateCtcArrivalCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                m_ViewObject = (CtcArrivalViewObject)e.Result;
                SetupHeaderPresenter(m_ViewObject);
                View.SetBindingSource(m_ViewObject);
                m_ViewObject.IsDirty = true;
                View.IsBusy = false;
                m_IsArrivalPreviouslySaved = false;
                return;
            }

            Logger.Error(x => x.Message("An unexpected exception occurred when attempting to build a new CTC arrival").Exception(e.Error));

            View.ShowError(
                ErrorCodes.CtcArrivalBuildError,
                Resources.CtcArrivalEditorHostPresenterCreateCtcArrivalErrorActivityName,
                Resources.CtcArrivalEditorHostPresenterCreateCtcArrivalErrorMessage,
                "Retry");
        }

        /// <summary>
        /// Resolves a new header presenter from the container on each load and shows its view as
        /// the header page, replacing any earlier reference.
        /// </summary>
        private void SetupHeaderPresenter(CtcArrivalViewObject ctcArrivalViewObject)
        {
            m_CtcArrivalHeaderPresenter = m_UnityContainer.Resolve<ICtcArrivalHeaderPresenter>();
            m_CtcArrivalHeaderPresenter.SetupPresenter(ctcArrivalViewObject);

            View.SetHeaderPage(m_CtcArrivalHeaderPresenter.View);
        }

        /// <summary>
        /// The retry closure calls Open itself, so a retry also resets the trader reference and the
        /// retry action.
        /// </summary>
        public void Open(string traderReference, string movementReferenceNumber)
        {
            m_TraderReference = traderReference;

            m_RetryCommandAction = delegate
            {
                Open(traderReference, movementReferenceNumber);
            };

            FetchCtcArrivalAsync(traderReference, movementReferenceNumber);
        }

        /// <summary>
        /// Fetches by trader reference and movement reference number. An arrival that comes back
        /// with an empty Id is first created locally, and the returned Id is stored on it, so later
        /// saves and deletes refer to that record.
        /// </summary>
        private void FetchCtcArrivalAsync(string traderReference, string movementReferenceNumber)
        {
            // Create a new Background Worker
            IBackgroundWorker backgroundWorker = (new WrappedBackgroundWorkerProvider()).GetBackgroundWorker(delegate(object obj, DoWorkEventArgs e)
            {
                ICtcArrival ctcArrival = CtcServiceClient.GetCtcArrival(traderReference, movementReferenceNumber);

                if (ctcArrival.Id == Guid.Empty)
                {
                    ctcArrival.Id = CtcServiceClient.CreateArrivalLocally(ctcArrival.TraderReference, ctcArrival.MovementReferenceNumber);
                }

                var ctcArrivalViewObject = new CtcArrivalViewObject(ctcArrival);

                BuildViewObject(ctcArrivalViewObject);

                // Set the result of the completed processing
                e.Result = ctcArrivalViewObject;
            }, CreateCtcFetchArrivalCompleted);

            // Set the signify to the UI to show the progress bar
            View.IsBusy = true;

            // Start the asynchronous run to fetch a CTC Arrival
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Unlike the create path, exceptions thrown while setting up the header or binding are
        /// caught here and shown through the same error view as a failed fetch.
        /// </summary>
        private void CreateCtcFetchArrivalCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    ShowErrorView("Opening");
                }
                else
                {
                    m_ViewObject = (CtcArrivalViewObject)e.Result;
                    SetupHeaderPresenter(m_ViewObject);

                    // The messages button appears only when the summary exists and has at least
                    // one entry.
                    if (m_ViewObject.WrappedEntity.MessagesSummary != null && m_ViewObject.WrappedEntity.MessagesSummary.Any())
                    {
                        View.DisplayShowMessagesButton();
                    }

                    View.SetBindingSource(m_ViewObject);
                    // A fetched arrival matches what is stored, so it starts clean and closing
                    // will not prompt unless the user edits it.
                    m_ViewObject.IsDirty = false;
                    View.IsBusy = false;
                    m_IsArrivalPreviouslySaved = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when setting up the CTC Arrival Editor Host View").Exception(ex));
                ShowErrorView("Opening");
            }
        }

        /// <summary>
        /// The action word is placed into both texts. For example, "Opening" gives the title
        /// "Opening CTC Arrival" and the message "...when Opening a CTC Arrival...".
        /// </summary>
        private void ShowErrorView(string action)
        {
            View.ShowError(
                ErrorCodes.CtcArrivalFetchDataError,
                string.Format("{0} CTC Arrival", action),
                string.Format("An unexpected error occurred when {0} a CTC Arrival. If this problem persists, please contact the CYRETIX Helpdesk.", action),
                "Retry");
        }

        /// <summary>
        /// cancel is assigned only when there are unsaved changes; otherwise the caller's value is
        /// left alone. The close-related event is published whatever the prompt outcome, even when
        /// cancel ends up true.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_ViewObject?.IsDirty ?? false)
            {
                PromptUserToSaveAndProcess(out cancel);
            }

            m_EventAggregator.GetEvent<CloseRelatedViewEvent>()
                             .Publish(GetCloseRelatedEntitiesViewPayload());
        }

        /// <summary>
        /// The payload identifies related views by the arrival's trader reference (null if nothing
        /// loaded) and marks the parent as an arrival form.
        /// </summary>
        private CloseRelatedViewEventPayload GetCloseRelatedEntitiesViewPayload()
        {
            return new CloseRelatedViewEventPayload
            {
                UniquieReference = m_ViewObject?.WrappedEntity?.TraderReference,
                ParentFormType = ParentFormType.CtcArrival
            };
        }

        /// <summary>
        /// The message log presenter exists only if messages were viewed, and the header only if a
        /// load completed, hence the null checks.
        /// </summary>
        public void HostClosed()
        {
            m_CtcArrivalHeaderPresenter?.TearDown();
            m_CtcMessageLogViewerPresenter?.TearDown();
            m_CtcValidationController?.TearDown();

            View.HostClosed();
        }

        /// <summary>
        /// Resolves a new log viewer presenter on each use; the field keeps only the latest one,
        /// which is the one torn down on close.
        /// </summary>
        private void ViewMessagesCommandHandler(object obj)
        {
            m_CtcMessageLogViewerPresenter = m_UnityContainer.Resolve<ICtcMessageLogViewerPresenter>();
            m_CtcMessageLogViewerPresenter.ShowMessages(m_ViewObject.WrappedEntity.MessagesSummary, m_ViewObject.WrappedEntity);
            View.SetMessageView(m_CtcMessageLogViewerPresenter.View);
        }

        /// <summary>
        /// Checks run in order: permission, then whether the status allows deletion, then user
        /// confirmation. Any of them can stop the delete before anything is changed.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            if (!CheckIfAuthorisedAndAlertUser("action://ncts/arrival/delete", "Delete Arrival"))
            {
                return;
            }

            if (ShouldPreventCtcArrivalDeletion())
            {
                return;
            }

            if (ConfirmArrivalDeletion())
            {
                try
                {
                    // An arrival with no status code is not deleted through the service; the form
                    // simply closes.
                    if (m_ViewObject.WrappedEntity.LatestStatusCode.HasValue)
                    {
                            // Delete CTC Arrival
                        Logger.Debug(x => x.Message("About to invoke CTC service to delete CTC arrival for Trader Reference: [{0}],  MRN: [{1}]", m_TraderReference, m_ViewObject.MovementReferenceNumber));
                        CtcServiceClient.DeleteCtcArrival(m_TraderReference, m_ViewObject.MovementReferenceNumber);
                    }

                    // Close form
                    m_ViewObject.IsDirty = false;

                    m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                }
                catch (FaultException<CtcArrivalValidationFault> ex)
                {
                    DisplayValidationErrors(ex, "delete");
                }
                catch (Exception ex)
                {
                    DeletionExceptionHandling(ex);
                }
            }
        }

        /// <summary>
        /// Returns true, after alerting the user, only when the arrival has a status code and the
        /// status lookup for that code disallows deletion. An arrival with no status can always be
        /// deleted here.
        /// </summary>
        private bool ShouldPreventCtcArrivalDeletion()
        {
            if (m_ViewObject.WrappedEntity.LatestStatusCode.HasValue)
            {
                var singleLookup = m_LookupService.GetSingleLookup<ICtcStatusLookup>("Code={0}", m_ViewObject.WrappedEntity.LatestStatusCode.Value);

                if (!singleLookup.CanDeleteArrival)
                {
                    m_MessageBoxService.Alert(
                        Resources.CtcArrivalDeletionDeniedCaption,
                        Resources.CtcArrivalDeletionDeniedMessage,
                        Resources.CtcArrivalDeletionDeniedInstruction);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Send runs a fixed chain: messaging enabled, permission, status allows sending,
        /// validation, save if dirty, then the send call. Each failed step alerts the user and
        /// stops. The form closes only after the send call returns.
        /// </summary>
        private void SendCommandHandler(object obj)
        {
            if (!CheckPhase5Enabled())
            {
                return;
            }

            if (!CheckIfAuthorisedAndAlertUser("action://ncts/arrival/send", "Send Arrival"))
            {
                return;
            }

            if (!IsArrivalStatusValid("send"))
            {
                var caption = Resources.InvalidArrivalStateCaption;
                var message = Resources.InvalidArrivalStateSendMessage;

                m_MessageBoxService.Alert(caption, message, null);
                return;
            }

            // Check if Arrival is valid and can be transmitted
            if (!CanTransmitArrival())
            {
                return;
            }

            // If there's been changes to the Arrival save it before sending
            if (m_ViewObject.IsDirty)
            {
                if (!DoSave())
                {
                    return;
                }
            }

            try
            {
                NctsMessageProcessingServiceClient.SendCtcArrival(m_TraderReference, m_ViewObject.MovementReferenceNumber);

                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            catch (FaultException<CtcArrivalValidationFault> ex)
            {
                // Server-side validation faults are turned into error-level results so they appear
                // in the standard validation dialog.
                var validationResults = ex.Detail.ValidationErrors
                    .Select(x => new FailedValidationResult{ErrorMessage=x, ErrorType = FailedValidationType.Error})
                    .Cast<IFailedValidationResult>()
                    .ToList();

                m_ValidationDialogService.CheckAndNotify(validationResults);
            }
            catch (FaultException<CtcArrivalSendValidationFault> ex)
            {
                var validationResults = ex.Detail.ValidationErrors
                    .Select(x => new FailedValidationResult {ErrorMessage = x, ErrorType = FailedValidationType.Error})
                    .Cast<IFailedValidationResult>()
                    .ToList();

                m_ValidationDialogService.CheckAndNotify(validationResults);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occurred sending a CTC arrival ID matching ID: {0}", m_ViewObject.WrappedEntity.Id).Exception(ex));
                m_MessageBoxService.Alert(Resources.SendCtcArrivalMessageCaption, Resources.SendCtcArrivalMessageInstruction, Resources.SendCtcArrivalMessageText);
            }
        }

        /// <summary>
        /// Reads the distributed setting and treats its value as the date from which messaging is
        /// enabled. A missing setting, an unparseable value, or a date still later than now blocks
        /// sending. When the value does not parse, TryParse leaves the out value at
        /// DateTime.MinValue, and that is the date formatted into the alert's detail.
        /// </summary>
        private bool CheckPhase5Enabled()
        {
            var enableNctsMessagingValue = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnableNctsPhase5Messaging'");

            if (enableNctsMessagingValue == null)
            {
                m_MessageBoxService.Alert(
                    Resources.Phase5NotYetEnabledCaption,
                    Resources.Phase5ArrivalsNotYetEnabledMessage, null);

                return false;
            }

            var success = DateTime.TryParse(enableNctsMessagingValue.Value, out DateTime enableNctsMessagingFlag);

            if (!success || enableNctsMessagingFlag>DateTime.Now)
            {
                m_MessageBoxService.Alert(
                    Resources.Phase5NotYetEnabledCaption,
                    Resources.Phase5ArrivalsNotYetEnabledMessage, string.Format(Resources.Phase5ArrivalsNotYetEnabledDetail, enableNctsMessagingFlag.ToString("d")));

                return false;
            }

            return true;
        }

        /// <summary>
        /// An arrival with no status code passes. Otherwise both "save" and "send" reject the same
        /// four statuses, from submitting through goods released. Any other action string throws.
        /// </summary>
        private bool IsArrivalStatusValid(string action)
        {
            if (m_ViewObject.WrappedEntity.LatestStatusCode == null)
            {
                return true;
            }

            switch (action)
            {
                case "save":
                    return !(new[]
                        {
                            CtcStatusCodes.ArrivalSubmitting,
                            CtcStatusCodes.ArrivalSubmitted,
                            CtcStatusCodes.UnloadingPermissionGranted,
                            CtcStatusCodes.GoodsReleasedFromTransit
                        }).Contains(m_ViewObject.WrappedEntity.LatestStatusCode.Value);
                case "send":
                    return !(new[]
                           {
                               CtcStatusCodes.ArrivalSubmitting,
                               CtcStatusCodes.ArrivalSubmitted,
                               CtcStatusCodes.UnloadingPermissionGranted,
                               CtcStatusCodes.GoodsReleasedFromTransit
                           }).Contains(m_ViewObject.WrappedEntity.LatestStatusCode.Value);
                default:
                    throw new InvalidEnumArgumentException("Invalid arrival state action");
            }
        }

        /// <summary>
        /// Runs the domain validation first, then the view's own validation, then the rules engine.
        /// It stops at the first failure, and each failure is reported by the step that found it.
        /// </summary>
        private bool CanTransmitArrival()
        {
            if (!ValidateInput())
            {
                return false;
            }

            if (!View.Validate())
            {
                return false;
            }
            if (!ValidateAndPublishShowCtcArrivalValidationResultsEvent("SendArrival"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps the arrival to the gateway DTO and runs the named rule context. The check passes
        /// when no result has Fail severity, so an empty result list also passes. On failure, an
        /// event carries the view object and context so the results can be displayed elsewhere.
        /// </summary>
        private bool ValidateAndPublishShowCtcArrivalValidationResultsEvent(string validationRuleContext)
        {
            Logger.Debug(x => x.Message("Invoking CTC Arrival Validation Rule Controller for context of: [{0}], where arrival Movement Reference Number: [{1}] ", validationRuleContext, m_ViewObject.MovementReferenceNumber));

            var arrivalHeliosDto = Ncts5ArrivalHeliosDtoMapper.ToHeliosContract(m_ViewObject.WrappedEntity);

            var results = m_CtcValidationController.Validate(arrivalHeliosDto, validationRuleContext);

            var validationResults = results.All(x => x.Severity != ValidationSeverity.Fail);

            if (validationResults)
            {
                return true;
            }

            m_EventAggregator.GetEvent<ShowCtcArrivalValidationResultsEvent>().Publish(new ShowCtcArrivalValidationResultsEventArgs
            {
                ValidationErrorsDetected = true,
                ViewObject = m_ViewObject,
                RuleContext = validationRuleContext
            });

            return false;
        }

        /// <summary>
        /// A clean record closes straight away without calling the service. A failed save keeps the
        /// form open so the user can correct it.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            if (m_ViewObject.IsDirty)
            {
                if (!DoSave())
                {
                    return;
                }
            }

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Checks run in order: status allows saving, view validation, domain validation. The
        /// trader reference is reapplied to the entity before saving. Authorisations are renumbered
        /// from 1 in their current order, so sequence numbers 3, 7, 9 become 1, 2, 3; OrderBy
        /// buffers and sorts before the loop changes any value. All sanitisers then run on the view
        /// object. The Id returned by the service replaces the entity's Id, and the record is
        /// marked clean.
        /// </summary>
        private bool DoSave()
        {
            if (!IsArrivalStatusValid("save"))
            {
                var caption = Resources.InvalidArrivalStateCaption;
                var message = Resources.InvalidArrivalStateSaveMessage;

                m_MessageBoxService.Alert(caption, message, null);
                return false;
            }

            if (!View.Validate())
            {
                return false;
            }

            if (!ValidateInput())
            {
                return false;
            }

            try
            {
                var ctcArrival = m_ViewObject.WrappedEntity;
                ctcArrival.TraderReference = m_TraderReference;

                if (!m_IsArrivalPreviouslySaved)
                {
                    ctcArrival.LatestStatusDescription = null;
                }

                var authorisationSequenceNumber = 1;

                foreach (var authorisation in ctcArrival.Authorisations.OrderBy(x => x.SequenceNumber))
                {
                    authorisation.SequenceNumber = authorisationSequenceNumber++;
                }

                // Passing false runs every sanitiser, not just the validation ones. The returned
                // entity is not used because the sanitisers change the view object in place.
                this.GetSanitisedWrappedDomainObject(false);

                m_ViewObject.WrappedEntity.Id = CtcServiceClient.SaveCtcArrival(ctcArrival);
                m_ViewObject.IsDirty = false;
            }
            catch (FaultException<CtcArrivalValidationFault> ex)
            {
                DisplayValidationErrors(ex, "save");
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when saving an NCTS CTC Arrival").Exception(ex));

                m_MessageBoxService.Alert(
                    "Save NCTS Transit Arrival",
                    "An unexpected error occurred",
                    "An unexpected error occurred when trying to save an NCTS CTC Arrival. If this problem persists, please contact the CYRETIX Helpdesk",
                    DialogIcon.Error);

                return false;
            }

            return true;
        }

        /// <summary>
        /// The action word goes into the dialog caption, for example "Cannot save NCTS arrival".
        /// </summary>
        private void DisplayValidationErrors(FaultException<CtcArrivalValidationFault> ex, string actionCausedError)
        {
            var validationResults = ex.Detail.ValidationErrors
                                                .Select(validationResult => new FailedValidationResult
                                                {
                                                    ErrorMessage = validationResult,
                                                    ErrorType = FailedValidationType.Error
                                                })
                                                .Cast<IFailedValidationResult>()
                                                .ToList();

            m_ValidationDialogService.CheckAndNotify(validationResults, string.Format("Cannot {0} NCTS arrival", actionCausedError));
        }

        /// <summary>
        /// Shows the permission-denied alert, with the given caption, whenever the privilege check
        /// fails.
        /// </summary>
        private bool CheckIfAuthorisedAndAlertUser(string privilegeActionCommandName, string windowCaption)
        {
            if (m_AuthorisationService.IsAuthorised(privilegeActionCommandName, null, true))
            {
                return true;
            }

            m_MessageBoxService.Alert(windowCaption, Resources.PermissionDeniedMainInstruction, Resources.PermissionDeniedMessage);

            return false;
        }

        /// <summary>
        /// Builds the context used for commit validation: error-level checks, run up to that level.
        /// </summary>
        private static ValidationContext SetArrivalValidationContext()
        {
            return new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };
        }

        /// <summary>
        /// With no errors, this returns true without showing a dialog. With errors, the result is
        /// whatever the dialog service's CheckAndNotify returns.
        /// </summary>
        private bool ValidateInput()
        {
            var validationResults = m_ViewObject.WrappedEntity.Validate(SetArrivalValidationContext())
                .Select(validationError => new FailedValidationResult
                {
                    ErrorMessage = validationError.ErrorMessage,
                    ErrorType = FailedValidationType.Error
                })
                .Cast<IFailedValidationResult>()
                .ToList();

            return !validationResults.Any() || m_ValidationDialogService.CheckAndNotify(validationResults);
        }

        /// <summary>
        /// Only an explicit confirmation allows deletion; cancel and any other result count as
        /// refusal.
        /// </summary>
        private bool ConfirmArrivalDeletion()
        {
            var promptResult = m_MessageBoxService.PromptDelete("this arrival record");

            switch (promptResult)
            {
                case PromptDeleteResult.Confirmed:
                    return true;
                case PromptDeleteResult.Cancelled:
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Logs with the arrival Id and reuses the send alert's caption and instruction, with a
        /// delete-specific message.
        /// </summary>
        private void DeletionExceptionHandling(Exception ex)
        {
            Logger.Error(x => x.Message("An unexpected error occurred deleting a CTC arrival ID matching ID: {0}", m_ViewObject.WrappedEntity.Id).Exception(ex));
            m_MessageBoxService.Alert(Resources.SendCtcArrivalMessageCaption, Resources.SendCtcArrivalMessageInstruction, Resources.DeleteCtcArrivalExceptionMessage);
        }
        /// <summary>
        /// No closes without saving, and Cancel keeps the window open. Any other answer attempts a
        /// save, and a failed save keeps the window open by setting cancel to true.
        /// </summary>
        private void PromptUserToSaveAndProcess(out bool cancel)
        {
            switch (m_MessageBoxService.PromptSave())
            {
                case PromptSaveResult.No:
                    cancel = false;
                    return;

                case PromptSaveResult.Cancel:
                    cancel = true;
                    return;
            }

            var saved = DoSave();

            cancel = !saved;
        }

        /// <summary>
        /// When validating, only the sanitisers flagged to run during validation are used;
        /// otherwise all of them are. They run in ascending Priority order against the view object,
        /// and the wrapped entity is then returned.
        /// </summary>
        private ICtcArrival GetSanitisedWrappedDomainObject(bool isValidating)
        {
            var allSanitisers = m_CtcArrivalSanitiserFactory.GetArrivalSanitisers();

            var relevantSanitisers = isValidating ? allSanitisers.Where(x=>x.ExecuteSanitiserWhenValidating).ToList() : allSanitisers;

            foreach (var sanitiser in relevantSanitisers.OrderBy(x=>x.Priority))
            {
                sanitiser.Sanitise(m_ViewObject);
            }

            return m_ViewObject.WrappedEntity;
        }

        #endregion
    }
}
