/*
 * Shows an ICS additional-information request for one declaration message, loads it in the
 * background and sends the user's responses to the message processing service. Initialise stores a
 * retry action and starts a fetch. The fetch returns a saved query if there is one; otherwise it
 * builds a query from the declaration notification. When the fetch completes, the query is wrapped
 * in a view object together with looked-up response codes, and the view object is shared with
 * three sub-presenters, one each for amendment, document and clarification tabs. The process
 * command validates, saves only when dirty, then sends and closes the view. m_ViewClosing keeps
 * the close-event handler from publishing a second close for this view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.FaultContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using LoggerFactory = CYRETIX.Common.Logging.LoggerFactory;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.InformationRequest
{
    public class IcsInformationRequestHostPresenter : IIcsInformationRequestHostPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// One logger per type, resolved through reflection on the declaring type of the static
        /// initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Null until a fetch completes successfully; the save, process, close and event-handling
        /// code all read it, and HostClosing and the close-event handler allow for null.
        /// </summary>
        private IcsAdditionalInformationQueryViewObject m_ResponseViewObject;

        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Backing field for the lazily created client below; once created, it is reused for every
        /// later call.
        /// </summary>
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;

        /// <summary>
        /// Set in Initialise; RetryCommandHandler invokes it without a null check, so Initialise
        /// must run before the retry command can be used.
        /// </summary>
        private System.Action m_RetryCommandAction;
        private IIcsAmendmentRequestPresenter m_AmendmentPresenter;
        private IIcsDocumentRequestPresenter m_DocumentPresenter;
        private IIcsClarificationRequestPresenter m_ClarificationPresenter;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IMessageBoxService m_MessageBoxService;
        private IIcsMessageProcessingServiceClient m_IcsMessageProcessingServiceClient;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Built from the lookup on each successful fetch and passed to the view object and to all
        /// three sub-presenters, so they share one list.
        /// </summary>
        private List<IcsResponseCodeViewObject> m_IcsResponseCodes;
        /// <summary>
        /// When true, the view is set read-only after loading, the document presenter is set up
        /// read-only, and closing never prompts to save.
        /// </summary>
        private bool m_OpenReadOnly;
        /// <summary>
        /// Compared with the ResponseCode of every document, clarification and amendment in
        /// NotifyHostToBeClosed.
        /// </summary>
        private readonly string m_IcsAdditionalInformationWithNoAmendmentResponseCode = "R103";

        public IcsInformationRequestHostPresenter(IIcsInformationRequestHostView view, IServiceClientFactory serviceClientFactory, IDelegateCommandFactory delegateCommandFactory, IUnityContainer unityContainer, IValidationDialogService validationDialogService, IMessageBoxService messageBoxService, IEventAggregator eventAggregator, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
        {
            View = view;
            m_ServiceClientFactory = serviceClientFactory;
            m_UnityContainer = unityContainer;
            m_ValidationDialogService = validationDialogService;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The commands are created before View.SetPresenter, so they are already non-null when
            // the view receives the presenter.
            CreateCommands(delegateCommandFactory);
            View.SetPresenter(this);
            // The subscription token is kept so HostClosed can unsubscribe; otherwise the
            // aggregator would keep calling this presenter.
            BindEvents();
        }

        public ICommand ProcessResponsesCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }

        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            // The client is created on first access, which can happen on the background worker
            // thread in DoFetchMessage.
            get { return m_IcsDeclarationServiceClient ?? (m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>()); }
        }

        private IIcsMessageProcessingServiceClient IcsMessageProcessingServiceClient
        {
            get { return m_IcsMessageProcessingServiceClient ?? (m_IcsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsMessageProcessingServiceClient>()); }
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            ProcessResponsesCommand = delegateCommandFactory.CreateDelegateCommand<object>(ProcessResponsesCommandHandler);
        }

        /// <summary>
        /// Runs in this order: view validation, then domain validation, then DoSave, then the send;
        /// any step that fails stops the sequence before the send is attempted.
        /// </summary>
        private void ProcessResponsesCommandHandler(object obj)
        {
            if (!View.Validate() || !ValidateInput())
            {
                return;
            }

            if (!DoSave())
            {
                return;
            }

            try
            {
                // The send uses only the local reference number and message log id, which is why
                // DoSave must persist the edited entity first.
                IcsMessageProcessingServiceClient.SendImportControlSystemAdditionalInformation(m_ResponseViewObject.WrappedEntity.LocalReferenceNumber, m_ResponseViewObject.WrappedEntity.HeliosMessageLogId);

                // This runs before m_ViewClosing is set and the CloseViewEvent is published.
                // NotifyHostToBeClosed may set the flag itself before publishing its own event.
                NotifyHostToBeClosed();
                // Setting the flag before publishing stops
                // CloseIcsDeclarationRelatedViewEventHandler from publishing a second
                // CloseViewEvent for this view.
                m_ViewClosing = true;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            catch (FaultException<IcsAdditionalInformationValidationFault> ex)
            {
                Logger.Error(x => x.Message("A IcsAdditionalInformationValidationFault fault exception occured when trying to SendImportControlSystemAdditionalInformation").Exception(ex));
                DisplayValidationErrors(ex);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An exception occured when trying to SendImportControlSystemAdditionalInformation").Exception(ex));
                m_MessageBoxService.Alert(Resources.IcsProcessResponsesExceptionCaption, Resources.IcsProcessResponsesExceptionInstruction, Resources.IcsProcessResponsesExceptionMessage, DialogIcon.Error);
            }
        }

        private void NotifyHostToBeClosed()
        {
            // The event is published only when no document, clarification or amendment carries the
            // stored code. For example, if one clarification has that code, All returns false for
            // the clarifications and nothing is published. Empty collections satisfy All
            // trivially.
            bool showNoAmendmentRequiredDialog = m_ResponseViewObject.Documents.All(x => x.ResponseCode != m_IcsAdditionalInformationWithNoAmendmentResponseCode) &&
                                                 m_ResponseViewObject.Clarifications.All(x => x.ResponseCode != m_IcsAdditionalInformationWithNoAmendmentResponseCode) &&
                                                 m_ResponseViewObject.Amendments.All(x => x.ResponseCode != m_IcsAdditionalInformationWithNoAmendmentResponseCode);
            if (showNoAmendmentRequiredDialog)
            {
                m_ViewClosing = true;
                m_EventAggregator.GetEvent<IcsAdditionalInformationWithNoAmendmentGeneratedEvent>().Publish(new IcsAdditionalInformationWithNoAmendmentGeneratedEventPayload { LocalReferenceNumber = m_ResponseViewObject.WrappedEntity.LocalReferenceNumber });
            }
        }

        private void DisplayValidationErrors(FaultException<IcsAdditionalInformationValidationFault> ex)
        {
            // Each error string from the fault detail becomes an alert-type failed result, so the
            // dialog service receives a uniform list.
            var validationErrors = ex.Detail.ValidationErrors.Select(validationResult => new FailedValidationResult {ErrorMessage = validationResult, ErrorType = FailedValidationType.Alert}).Cast<IFailedValidationResult>().ToList();

            m_ValidationDialogService.CheckAndNotify(validationErrors, "Cannot send ICS Additional Information");
        }


        #region Event Binding and Handling

        /// <summary>
        /// Returned by Subscribe in BindEvents and checked for null in HostClosed before
        /// unsubscribing.
        /// </summary>
        private SubscriptionToken m_CloseIcsDeclarationRelatedViewEventSubscription;
        /// <summary>
        /// Set only on the process and no-amendment close paths; it is never reset, so after one of
        /// those paths this presenter ignores later close requests.
        /// </summary>
        private bool m_ViewClosing;

        private void BindEvents()
        {
            m_CloseIcsDeclarationRelatedViewEventSubscription = m_EventAggregator.GetEvent<CloseIcsDeclarationRelatedViewEvent>().Subscribe(CloseIcsDeclarationRelatedViewEventHandler);
        }

        private void CloseIcsDeclarationRelatedViewEventHandler(CloseIcsDeclarationRelatedViewEventPayload payload)
        {
            // Events for other declarations are ignored. If nothing has loaded yet, the right side
            // is null, so only a payload with a null reference gets through.
            if (payload.LocalReferenceNumber != m_ResponseViewObject?.LocalReferenceNumber)
            {
                return;
            }

            try
            {
                // The view is already being closed by this presenter, so publishing CloseViewEvent
                // again is skipped.
                if (m_ViewClosing)
                {
                    return;
                }
                // Any exception from publishing is logged and not rethrown, so a failed close does
                // not reach the publisher of the event.
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred closing the IcsDeclaration validation results view").Exception(ex));
            }
        }

        #endregion

        #region Saving

        /// <summary>
        /// Returns true when the data is persisted or has nothing to persist. It returns false when
        /// view validation fails or the server save throws, and in the throw case the user sees an
        /// error box.
        /// </summary>
        private bool DoSave()
        {
            if (!View.Validate())
            {
                return false;
            }

            // A clean view object needs no server call, so processing or closing continues
            // straight away.
            if (!m_ResponseViewObject.IsDirty)
            {
                return true;
            }

            try
            {
                IcsDeclarationServiceClient.SaveAdditionalInformationQuery(m_ResponseViewObject.WrappedEntity);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when processing responses for ICS Additional Information").Exception(ex));
                m_MessageBoxService.Alert(Resources.IcsProcessResponsesExceptionCaption, Resources.IcsProcessResponsesExceptionInstruction, Resources.IcsProcessResponsesExceptionMessage, DialogIcon.Error);
                return false;
            }

            // IsDirty is cleared only after the save succeeds. A failed save leaves it set, so
            // HostClosing will still prompt.
            m_ResponseViewObject.IsDirty = false;

            return true;
        }

        private bool ValidateInput()
        {
            // Validates the wrapped entity at commit level, up to and including errors, and turns
            // each message into an alert-type failed result.
            var validationResults = m_ResponseViewObject.WrappedEntity.Validate(SetDeclarationValidationContext()).Select(validationError => new FailedValidationResult { ErrorMessage = validationError.ErrorMessage, ErrorType = FailedValidationType.Alert }).Cast<IFailedValidationResult>().ToList();
            // No errors means valid. Otherwise, the dialog service's CheckAndNotify result decides
            // whether processing continues.
            return !validationResults.Any() || m_ValidationDialogService.CheckAndNotify(validationResults);
        }

        private static Common.Domain.Validation.OnDemand.ValidationContext SetDeclarationValidationContext()
        {
            return new Common.Domain.Validation.OnDemand.ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };
        }
        #endregion

        #region Retry Action Handling
        private void RetryCommandHandler(object obj)
        {
            m_RetryCommandAction.Invoke();
        }
        #endregion

        #region Implementation of IIcsInformationRequestHostPresenter

        public IIcsInformationRequestHostView View { get; }
        /// <summary>
        /// The optional flag defaults to editable. The same arguments are captured in the retry
        /// action so that Retry repeats exactly this fetch.
        /// </summary>
        public void Initialise(string localReferenceNumber, Guid heliosMessageId, Guid declarationId, bool openReadOnly = false)
        {
            m_OpenReadOnly = openReadOnly;

            m_RetryCommandAction = () => FetchMessageAsync(heliosMessageId, localReferenceNumber, declarationId);

            FetchMessageAsync(heliosMessageId, localReferenceNumber, declarationId);
        }

        /// <summary>
        /// Each sub-presenter is resolved from the container and receives the same view object and
        /// response codes, so edits on any tab mark the one shared object dirty. Only the document
        /// presenter gets the read-only flag. The active tab is chosen after all three tabs are in
        /// place.
        /// </summary>
        private void SetupSubordinatePresenters()
        {
            m_AmendmentPresenter = m_UnityContainer.Resolve<IIcsAmendmentRequestPresenter>();
            m_AmendmentPresenter.SetupPresenter(m_ResponseViewObject, m_IcsResponseCodes);
            View.SetAmendmentTab(m_AmendmentPresenter.View);
            View.SetAmendmentTabPageLabel();

            m_DocumentPresenter = m_UnityContainer.Resolve<IIcsDocumentRequestPresenter>();
            m_DocumentPresenter.SetupPresenter(m_ResponseViewObject, m_IcsResponseCodes, m_OpenReadOnly);
            View.SetDocumentTab(m_DocumentPresenter.View);
            View.SetDocumentsTabPageLabel();

            m_ClarificationPresenter = m_UnityContainer.Resolve<IIcsClarificationRequestPresenter>();
            m_ClarificationPresenter.SetupPresenter(m_ResponseViewObject, m_IcsResponseCodes);
            View.SetClarificationTab(m_ClarificationPresenter.View);
            View.SetClarificationTabPageLabel();

            View.SetActiveIcsViewInformationTabPage();
        }

        private void FetchMessageAsync(Guid heliosMessageId, string localReferenceNumber, Guid declarationId)
        {
            // The busy state is cleared only at the end of the successful branch of TaskCompleted.
            View.IsBusy = true;

            var bw = new CYRETIX.Common.WrappedBackgroundWorkerProvider().GetBackgroundWorker(DoFetchMessage, TaskCompleted);
            bw.RunWorkerAsync();

            // Runs on the worker thread. A saved query for this reference and message wins;
            // otherwise the notification is mapped into a new query.
            void DoFetchMessage(object obj, DoWorkEventArgs e)
            {
                var adQuery = IcsDeclarationServiceClient.GetAdditionalInformationQuery(localReferenceNumber, heliosMessageId);
                if (adQuery != null)
                {
                    e.Result = adQuery;
                    return;
                }

                var icsNotification = IcsDeclarationServiceClient.GetIcsDeclarationNotification(localReferenceNumber, heliosMessageId);
                // A notification whose mapping produces null leads TaskCompleted to the error
                // view, as would an exception, which reaches it through e.Error.
                e.Result = MapNotificationToRequestResponse(icsNotification);
            }

            void TaskCompleted(object obj, RunWorkerCompletedEventArgs e)
            {
                try
                {
                    // A worker exception or an empty result shows the error view instead of a
                    // partly loaded form.
                    if (e.Error != null || e.Result == null)
                    {
                        ShowErrorView("Fetching");
                    }
                    else
                    {
                        var query = (IIcsAdditionalInformationQuery)e.Result;
                        // The caller's reference and message id overwrite whatever the fetched
                        // query carried, so later saves and sends use the ids the view was opened
                        // with.
                        query.LocalReferenceNumber = localReferenceNumber;
                        query.HeliosMessageLogId = heliosMessageId;

                        // The lookup keeps only code subsets whose ValidFrom is earlier than the
                        // current local time, and that time is formatted into the query text.
                        var lookupResult= m_LookupService.Lookup(typeof(IIcsAdditionalInformationCodeSubsetLookup), new SequoiaQuery($"ValidFrom < '{DateTime.Now}'"));
                        var lookupList = lookupResult.Cast<IIcsAdditionalInformationCodeSubsetLookup>();
                        m_IcsResponseCodes = lookupList.Select(x => new IcsResponseCodeViewObject(x)).ToList();

                        // The view object must exist before SetupSubordinatePresenters, which
                        // passes it to every tab presenter.
                        m_ResponseViewObject = new IcsAdditionalInformationQueryViewObject(query, declarationId, m_IcsResponseCodes);
                        View.SetBindingSource(m_ResponseViewObject);

                        SetupSubordinatePresenters();

                        View.SetResponsibleMemberStateOnCaption(query.ResponsibleMemberState);

                        // Read-only is applied after binding and tab setup, so it covers the
                        // controls those steps added.
                        if (m_OpenReadOnly)
                        {
                            View.SetViewReadOnly();
                        }
                        View.IsBusy = false;
                    }
                }
                catch (Exception ex)
                {
                    // An exception anywhere in loading, such as a failed lookup or a failed
                    // presenter setup, is logged and turned into the same error view.
                    Logger.Error(x => x.Message("An unexpected exception occurred when fetching ICS data").Exception(ex));
                    ShowErrorView("Fetching");
                }
            }
        }
        #endregion

        #region Mapping to IIcsResponseIE3Q02

        /// <summary>
        /// Builds a new query entity from the notification's information request. Each amendment,
        /// clarification and document request becomes a query item with its reference and mapped
        /// additional information. For example, two document requests with one
        /// additional-information entry each give Documents with two items, each holding a list of
        /// one. A null request list leaves the matching collection null.
        /// </summary>
        private IIcsAdditionalInformationQuery MapNotificationToRequestResponse(IIcsDeclarationNotification notification)
        {
            var aiQuery = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalInformationQuery>();

            // notification.InformationRequest is dereferenced without a check, so a notification
            // that has no information request throws here on the worker thread.
            var icsAdditionalInformation = notification.InformationRequest;

            aiQuery.LocalReferenceNumber = notification.LocalReferenceNumber;
            aiQuery.HeliosMessageLogId = notification.MessageLogIdentifier;
            aiQuery.ResponsibleMemberState = icsAdditionalInformation.ResponsibleMemberState;
            aiQuery.Amendments = icsAdditionalInformation.AmendmentRequests?.Select(amd =>
            {
                var ex = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsAmendmentQuery>();
                ex.Reference = amd.Reference;
                ex.AdditionalInformation = MapAmendmentAdditionalInformation(amd);
                return ex;
            }).ToList();

            aiQuery.Clarifications = icsAdditionalInformation.ClarificationRequests?.Select(cla =>
            {
                var ex = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsClarificationQuery>();
                ex.Reference = cla.Reference;
                ex.AdditionalInformation = MapClarificationAdditionalInformation(cla);
                return ex;
            }).ToList();

            aiQuery.Documents = icsAdditionalInformation.DocumentRequests?.Select(doc =>
            {
                var ex = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsDocumentQuery>();
                ex.Reference = doc.Reference;
                ex.AdditionalInformation = MapDocumentAdditionalInformation(doc);
                return ex;
            }).ToList();

            return aiQuery;
        }

        /// <summary>
        /// Copies RequestedInformation and maps AdditionalText into QueryAdditionalInformation for
        /// each entry; a null source list returns null, not an empty list.
        /// </summary>
        private IList<IIcsDocumentQueryAdditionalInformation> MapDocumentAdditionalInformation(IIcsResponseIE3Q02DocumentRequest q02Document)
        {
            return q02Document.AdditionalInformation?.Select(ai =>
            {
                var aiq = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsDocumentQueryAdditionalInformation>();
                aiq.RequestedInformation = ai.RequestedInformation;
                aiq.QueryAdditionalInformation = ai.AdditionalText;
                return aiq;
            }).ToList();
        }

        /// <summary>
        /// Same mapping as for documents, producing clarification entities; a null source gives
        /// null.
        /// </summary>
        private IList<IIcsClarificationQueryAdditionalInformation> MapClarificationAdditionalInformation(IIcsResponseIE3Q02ClarificationRequest q02Clarification)
        {
            return q02Clarification.AdditionalInformation?.Select(ai =>
            {
                var aiq = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsClarificationQueryAdditionalInformation>();
                aiq.RequestedInformation = ai.RequestedInformation;
                aiq.QueryAdditionalInformation = ai.AdditionalText;
                return aiq;
            }).ToList();
        }

        /// <summary>
        /// Same mapping as for documents, producing amendment entities; a null source gives null.
        /// </summary>
        private List<IIcsAmendmentQueryAdditionalInformation> MapAmendmentAdditionalInformation(IIcsResponseIE3Q02AmendmentRequest q02Amendment)
        {
            return q02Amendment.AdditionalInformation?.Select(ai =>
            {
                var aiq = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsAmendmentQueryAdditionalInformation>();
                aiq.RequestedInformation = ai.RequestedInformation;
                aiq.QueryAdditionalInformation = ai.AdditionalText;
                return aiq;
            }).ToList();
        }

        private void ShowErrorView(string action)
        {
            // The action word, such as "Fetching", is formatted into both the activity-name and
            // the message resources.
            View.ShowError("810001", string.Format(Resources.IcsInformationRequestHostPresenterFailedActivityName, action), string.Format(Resources.IcsInformationRequestHostPresenterFailedMessage, action), "Retry");
        }
        #endregion

        #region Implementation of IBaseHostPresenter

        /// <summary>
        /// cancel is left as the caller passed it when the data is clean, and it is forced to false
        /// in read-only mode.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_OpenReadOnly)
            {
                cancel = false;
                return;
            }
            // The null check covers closing before or after a failed fetch, when no view object
            // exists yet.
            if (m_ResponseViewObject != null && m_ResponseViewObject.IsDirty)
            {
                PromptUserToSave(out cancel);
            }
        }

        private void PromptUserToSave(out bool cancel)
        {
            // Yes falls through to the save below, No lets the close go ahead without saving, and
            // Cancel keeps the view open.
            var result = m_MessageBoxService.PromptSave();

            switch (result)
            {
                // Response Yes
                case PromptSaveResult.Yes:
                    break;

                // Response No
                case PromptSaveResult.No:
                    cancel = false;
                    return;

                // Response Cancel
                case PromptSaveResult.Cancel:
                    cancel = true;
                    return;
            }

            //handles the case that user wanted to save the view
            if (!View.Validate())
            {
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

        /// <summary>
        /// Stops receiving close events and tears down the sub-presenters. The null-conditional
        /// calls cover a view that closed before any fetch succeeded, when the presenters were
        /// never resolved.
        /// </summary>
        public void HostClosed()
        {
            if (m_CloseIcsDeclarationRelatedViewEventSubscription != null)
            {
                m_EventAggregator.GetEvent<CloseIcsDeclarationRelatedViewEvent>().Unsubscribe(m_CloseIcsDeclarationRelatedViewEventSubscription);
            }

            m_DocumentPresenter?.TearDown();
            m_AmendmentPresenter?.TearDown();
            m_ClarificationPresenter?.TearDown();
        }

        #endregion
    }
}
