/*
 * Drives the editor window for a single import control system declaration: it creates a new
 * declaration from a template or opens an existing one, then saves, sends, amends, deletes or
 * cancels it through service clients. Creation and opening build the view object on a background
 * worker, then bind it to the view and to header and item sub-presenters, which share the same
 * view object. Save, send and amend all go through DoSave, which validates, applies sanitisers to
 * the view object and calls the declaration service. Event aggregator subscriptions keep the open
 * view in step with status notifications and deletions. The Sending, Deleting and Closing flags
 * decide whether closing the window prompts the user to save.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization.Factories;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjectBuilder;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ics.Enum;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics;
using CYRETIX.Sequoia.Client.Ics.IcsControls.MessageLogViewerEditor;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Ics.Validation;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using ValidationContext = CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationBuilderService;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor
{
	public class IcsDeclarationEditorHostPresenter : IIcsDeclarationEditorHostPresenter, IBaseAsynchronousDataViewPresenter
	{
		#region private members
		/// <summary>
		/// One logger is shared by all instances; it takes its category from the declaring type,
		/// which is found by reflection when the type is first loaded.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		private IIcsDeclarationItemPresenter m_ItemPresenter;
		private IIcsDeclarationHeaderPresenter m_HeaderPresenter;
		/// <summary>
		/// Holds the declaration being edited. It is set only when a background load completes and
		/// cleared in HostClosed, so handlers that run before loading or after close see null here.
		/// </summary>
		private IcsDeclarationViewObject m_ViewObject;
	    private readonly IValidationDialogService m_ValidationDialogService;
	    private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly IUnityContainer m_UnityContainer;
		/// <summary>
		/// Stores the last load request, which Create or either Open overload sets, so that
		/// RetryCommand can run it again after ShowErrorView has reported a failure.
		/// </summary>
		private Action m_RetryCommandAction;
		private readonly IEventAggregator m_EventAggregator;
		private IIcsDeclarationBuilderServiceClient m_IcsDeclarationBuilderServiceClient;
		private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private IIcsMessageProcessingServiceClient m_IcsMessageProcessingServiceClient;
		private IIcsMessageLogViewerPresenter m_IcsMessageLogViewerPresenter;
		private readonly IIcsDeclarationValidationController m_IcsDeclarationValidationController;
		private readonly IAuthorisationService m_AuthorisationService;
		/// <summary>
		/// Set while a send is in progress. DoSave receives it, and PromptUserToSaveAndProcess
		/// reuses it so that a save prompt raised mid-send still runs the send checks.
		/// </summary>
		private bool m_Sending;
		private SubscriptionToken m_IcsDeclarationDeletedEventSubscriptionToken;
		private SubscriptionToken m_IcsDeclarationStatusUpdatedSubscriptionToken;
		private SubscriptionToken m_AdditionalInformationNoAmendmentToken;
		/// <summary>
		/// Status codes that the update notification handler applies to the open view;
		/// notifications with any other code are ignored.
		/// </summary>
		private int[] m_StatusUpdatesOfInterest = { IcsDeclarationStatus.AmendmentRequested,
		                                                       IcsDeclarationStatus.InformationResponseSubmitting,
		                                                       IcsDeclarationStatus.InformationResponseSubmitted,
		                                                       IcsDeclarationStatus.CommunicationErrorSubmittingInformationResponse };
		/// <summary>
		/// Filled from the builder result in CreateDeclarationAsync and sent to the service as DTOs
		/// on the first create in DoSave; an opened declaration leaves it as the empty list the
		/// constructor set.
		/// </summary>
		public IList<IEntityIdentifier> m_AssociatedCdsDeclarationIdentifiers;
		/// <summary>
		/// Message names that GetErrorMessageId treats as error responses when it checks the newest
		/// message in the declaration's history.
		/// </summary>
		private string[] m_ErrorMessageTypes = { 	"IE3N99",
		                                         	"IE3N01" };
		private readonly IIcsDeclarationSanitiserFactory m_DeclarationSanitiserFactory;
		/// <summary>
		/// Set once deletion is confirmed or reported, so HostClosing skips the save prompt and the
		/// status handler stops changing the view.
		/// </summary>
		private bool m_Deleting;
		/// <summary>
		/// Set just before a successful save or send closes the view, so late status notifications
		/// are ignored.
		/// </summary>
		private bool m_Closing;
		private bool m_IsDeclarationReplicated;
		#endregion

		public IcsDeclarationEditorHostPresenter(IIcsDeclarationEditorHostView view,
		                                         IServiceClientFactory serviceClientFactory,
		                                         IDelegateCommandFactory delegateCommandFactory,
		                                         IIcsDeclarationSanitiserFactory declarationSanitiserFactory,
		                                         IMessageBoxService messageBoxService,
		                                         IValidationDialogService validationDialogService,
		                                         IEventAggregator eventAggregator,
		                                         IUnityContainer unityContainer,
		                                         ISequoiaEntityLookupService lookupService,
		                                         IIcsDeclarationValidationController declarationValidationController,
		                                         IDomainEntitiesProvider domainEntitiesProvider,
												 IAuthorisationService authorisationService)
		{
			View = view;
			m_ServiceClientFactory = serviceClientFactory;
			m_MessageBoxService = messageBoxService;
			m_EventAggregator = eventAggregator;
			m_UnityContainer = unityContainer;
			m_DomainEntitiesProvider = domainEntitiesProvider;
		    m_ValidationDialogService = validationDialogService;
		    m_DeclarationSanitiserFactory = declarationSanitiserFactory;
	        m_LookupService = lookupService;
			m_IcsDeclarationValidationController = declarationValidationController;
			m_AuthorisationService = authorisationService;

			// Commands and subscriptions are created before the view receives the presenter, so
			// every command property the view reads is already assigned.
			CreateCommands(delegateCommandFactory);
			BindEvents();

			// Starts empty so that DoSave has a list to map even when the declaration was opened
			// rather than built.
			m_AssociatedCdsDeclarationIdentifiers = new List<IEntityIdentifier>();

			View.SetPresenter(this);
		}

		private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
		{
		    SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
			// Send and Delete are created with an action key passed to the command factory, unlike
			// the other commands here.
			SendCommand = delegateCommandFactory.CreateDelegateCommand<object>(SendCommandHandler, "action://safetyandsecurity/ics2/declaration/send");
		    DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://safetyandsecurity/ics2/declaration/delete");
		    RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
		    ShowErrorsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowErrorsCommandHandler);
		    ViewMessagesCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewMessagesCommandHandler);
		    ValidateDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(ValidateDeclarationCommandHandler);
		    ViewInformationRequestCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewInformationRequestCommandHandler);
		    CopyToTemplateCommand = delegateCommandFactory.CreateDelegateCommand<object>(CopyToTemplateCommandHandler);
		    CopyDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(CopyDeclarationCommandHandler);
		    DisplayReportsCommand = delegateCommandFactory.CreateDelegateCommand<object>(DisplayReportsCommandHandler);
		}

	    /// <summary>
	    /// A saved declaration needs an Id before the reports dialog can be shown, so an unsaved
	    /// one is saved first; if validation fails or the user cancels, no dialog is published.
	    /// </summary>
	    private void DisplayReportsCommandHandler(object obj)
	    {
	        // If the ICS Declaration hasn't been saved Save it to get an ID, which allows the Print Button to work
            if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
            {
                // Try a save, if user aborts thats OK (nothing else I can do)
                if (!DoSave(false))
			    {
			        return;
			    }

                // The View Object doesn't have the ID (which was obtained during the Save above), so retrieve it as a Domain Object
                var saved = m_IcsDeclarationServiceClient.GetLocallyStoredIcsDeclaration(m_ViewObject.LocalReferenceNumber);
                m_ViewObject.WrappedEntity.Id = saved.Id;
            }

            // The identifier is built from the wrapped entity after any save above, so it carries
            // the Id that was just fetched.
            var ide = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject?.WrappedEntity);

	        var req = new ShowIcsDeclarationReportDialogEventPayload()
	        {
	            IcsDeclarationEntityIdentifier = ide,
                LocalReferenceNumber = m_ViewObject?.WrappedEntity.LocalReferenceNumber // To show in dialog caption
	        };

            m_EventAggregator.GetEvent<ShowIcsDeclarationReportsDialogEvent>().Publish(req);
        }

        /// <summary>
        /// Copying is published only when the view's own validation passes. A subscriber then makes
        /// the copy from the wrapped entity as it stands, unsaved edits included.
        /// </summary>
        private void CopyDeclarationCommandHandler(object obj)
        {
            if (m_ViewObject == null)
            {
                return;
            }
            if (!View.Validate())
            {
                return;
            }
            m_EventAggregator.GetEvent<CopyIcsDeclarationEvent>().Publish(m_ViewObject.WrappedEntity);
        }

        /// <summary>
        /// Has the same guards as copying a declaration, but publishes the template event, so a
        /// template can only be taken from input the view accepts.
        /// </summary>
        private void CopyToTemplateCommandHandler(object obj)
	    {
            if (m_ViewObject == null)
            {
                return;
            }
            if (!View.Validate())
            {
                return;
            }
            m_EventAggregator.GetEvent<CopyIcsDeclarationToTemplateEvent>().Publish(m_ViewObject.WrappedEntity);
		}

		/// <summary>
		/// Runs the rule set in the "Send" context without saving or sending. Failures open the
		/// results view through an event; success only shows an alert.
		/// </summary>
		private void ValidateDeclarationCommandHandler(object obj)
		{
			if (!ValidateAndPublishShowIcsDeclarationValidationResultsEvent("Send"))
			{
				return;
			}
			m_MessageBoxService.Alert(Resources.IcsDeclarationValidationCaption, Resources.IcsDeclarationValidationNoFailuresMessageInstruction, Resources.IcsDeclarationValidationNoFailuresMessageText);
		}

		/// <summary>
		/// Returns true when no rule gives an Error. Otherwise it stores the context on the view
		/// object, so the results view knows which rule set failed, publishes the results event and
		/// returns false.
		/// </summary>
		private bool ValidateAndPublishShowIcsDeclarationValidationResultsEvent(string validationRuleContext)
		{
			if (IsDeclarationValid(validationRuleContext))
			{
				return true;
			}

			m_ViewObject.CurrentValidationContext = validationRuleContext;
			Logger.Debug(x => x.Message("Publishing {0} for declaration with LRN matching: [{1}]", "ShowIcsDeclarationValidationResultsEvent", m_ViewObject.LocalReferenceNumber));
			m_EventAggregator.GetEvent<ShowIcsDeclarationValidationResultsEvent>().Publish(new ShowIcsDeclarationValidationResultsEventArgs
			{
				ViewObject = m_ViewObject, ValidationErrorsDetected = true
			});
			return false;
		}

		/// <summary>
		/// Maps the sanitised entity to the gateway contract and runs the rules controller on it.
		/// Warnings and lower severities do not block, and an empty result list counts as valid.
		/// The sanitisers used for validation change the live view object.
		/// </summary>
		private bool IsDeclarationValid(string validationRuleContext)
		{
			Logger.Debug(x => x.Message("Invoking Icsdeclaration Validation Rule Controller for context of: [{0}], where declaration Local Reference Number: [{1}] ", validationRuleContext, m_ViewObject.LocalReferenceNumber));
			var heliosDto = IcsDeclarationHeliosDtoMapper.ToHeliosContract(GetSanitisedWrappedDomainObject(true));
			return m_IcsDeclarationValidationController.Validate(heliosDto, validationRuleContext).All(x => x.Severity != ValidationSeverity.Error);
		}

		/// <summary>
		/// The information request can be viewed only in a small set of statuses. In those statuses
		/// an "IE3Q02" message must exist, so its absence throws instead of showing an alert.
		/// </summary>
		private void ViewInformationRequestCommandHandler(object obj)
		{
			if (!CanDisplayViewInformationRequest())
			{
				m_MessageBoxService.Alert(Resources.IcsViewInformationRequestViewCaption, Resources.IcsViewInformationRequestViewMessage, string.Empty);
				return;
			}
			var heliosMessageId = FetchHeliosMessageId();
			if(!heliosMessageId.HasValue)
			{
				throw new InvalidOperationException("There is no IE3Q02 message");
			}

			m_EventAggregator.GetEvent<ViewInformationRequestEvent>().
				Publish(new ViewInformationRequestEventPayload{
					LocalReferenceNumber = m_ViewObject.LocalReferenceNumber, 
					HeliosMessageId = heliosMessageId.Value,
					IcsDeclarationId = m_ViewObject.WrappedEntity.Id,
					OpenReadOnly = false });
		}

		/// <summary>
		/// Picks the most recently sent "IE3Q02" message and returns null when the history has
		/// none; for example, if two such messages were sent on different days, the later one's id
		/// is returned.
		/// </summary>
		private Guid? FetchHeliosMessageId()
		{
			var message = m_ViewObject.WrappedEntity.MessageSummaries
										 .Where(m => m.MessageName == "IE3Q02")
										 .OrderByDescending(m => m.DateSent)
										 .FirstOrDefault();
			return (null == message) ? (Guid?)null : message.MessageId;
		}

		/// <summary>
		/// A new log viewer presenter is resolved on each click and fills the message area with the
		/// current message summaries.
		/// </summary>
		private void ViewMessagesCommandHandler(object obj)
		{
			m_IcsMessageLogViewerPresenter =  m_UnityContainer.Resolve<IIcsMessageLogViewerPresenter>();
			m_IcsMessageLogViewerPresenter.ShowMessages(m_ViewObject.WrappedEntity.MessageSummaries, m_ViewObject.WrappedEntity);
			View.SetMessageView(m_IcsMessageLogViewerPresenter.View);
		}

		/// <summary>
		/// Shows the error view only when the newest message is an error response; otherwise an
		/// alert says there are no errors.
		/// </summary>
		private  void ShowErrorsCommandHandler(object obj)
		{
			var errorMessageId = GetErrorMessageId(m_ViewObject.WrappedEntity);
			if (errorMessageId == Guid.Empty)
			{
				NoErrorsToDisplayAlert();
				return;
			}
			m_EventAggregator.GetEvent<ShowIcsErrorsEvent>().Publish(new ShowIcsErrorsEventPayload
			{
				LocalReferenceNumber = m_ViewObject.LocalReferenceNumber,
				MessageId = errorMessageId
			});
		}

		/// <summary>
		/// Subscription tokens are kept so UnsubscribeEvents can detach these handlers. The
		/// transmit methods unsubscribe before a send and call this again to resubscribe if the
		/// send fails.
		/// </summary>
		private void BindEvents()
		{
			m_IcsDeclarationDeletedEventSubscriptionToken = m_EventAggregator.GetEvent<IcsDeclarationDeletedEvent>().Subscribe(IcsDeclarationDeletedEventHandler);
			m_IcsDeclarationStatusUpdatedSubscriptionToken = m_EventAggregator.GetEvent<Ics2EnsDeclarationUpdateNotification>().Subscribe(Ics2EnsDeclarationUpdateNotificationHandler);
			m_AdditionalInformationNoAmendmentToken = m_EventAggregator.GetEvent<IcsAdditionalInformationWithNoAmendmentGeneratedEvent>().Subscribe(IcsAdditionalInformationNoAmendmentEventHandler);
		}

		/// <summary>
		/// Closes this view when an additional information message without an amendment is
		/// generated for the same local reference number.
		/// </summary>
		private void IcsAdditionalInformationNoAmendmentEventHandler(IcsAdditionalInformationWithNoAmendmentGeneratedEventPayload eventArgs)
		{
			// This runs whenever the event is raised, and m_ViewObject is not null-checked here,
			// unlike the other handlers.
			if (m_ViewObject.LocalReferenceNumber == eventArgs.LocalReferenceNumber)
			{
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
			}
		}

		/// <summary>
		/// Applies pushed status changes to the open declaration, but only while it is loaded, not
		/// closing or deleting, and only for status codes of interest.
		/// </summary>
		private void Ics2EnsDeclarationUpdateNotificationHandler(Ics2EnsDeclarationUpdateNotificationArgs eventArgs)
		{
			if (m_ViewObject == null || m_Closing || m_Deleting)
			{
				return;
			}

			if (!m_StatusUpdatesOfInterest.Contains(eventArgs.StatusCode))
			{
				return;
			}

			// A notification with an empty local reference number is not filtered out, so it
			// updates whichever declaration is open.
			if (!string.IsNullOrEmpty(eventArgs.LocalReferenceNumber) && !eventArgs.LocalReferenceNumber.Equals(m_ViewObject.LocalReferenceNumber))
			{
				return;
			}

			// The dirty flag is saved and restored around the status assignments, so a pushed
			// status change alone does not make the view prompt for a save on close.
			var wasDirty = m_ViewObject.IsDirty;
			m_ViewObject.Status = string.Format("{0} {1}", eventArgs.Status, eventArgs.StatusDate);
			m_ViewObject.WrappedEntity.DeclarationStatus = eventArgs.StatusCode;
			m_ViewObject.WrappedEntity.StatusDateTimeUtc = eventArgs.StatusDate;
			m_ViewObject.WrappedEntity.DeclarationStatusDescription = eventArgs.Status;
			m_ViewObject.IsDirty = wasDirty;
		}

		/// <summary>
		/// Each token is checked for null because this also runs from HostClosed and the transmit
		/// paths, after a subscription may already have been removed.
		/// </summary>
		private void UnsubscribeEvents()
		{
			if(m_IcsDeclarationDeletedEventSubscriptionToken != null)
				m_EventAggregator.GetEvent<IcsDeclarationDeletedEvent>().Unsubscribe(m_IcsDeclarationDeletedEventSubscriptionToken);
			if (m_IcsDeclarationStatusUpdatedSubscriptionToken != null)
				m_EventAggregator.GetEvent<Ics2EnsDeclarationUpdateNotification>().Unsubscribe(m_IcsDeclarationStatusUpdatedSubscriptionToken);
			if (m_AdditionalInformationNoAmendmentToken != null)
				m_EventAggregator.GetEvent<IcsAdditionalInformationWithNoAmendmentGeneratedEvent>().Unsubscribe(m_AdditionalInformationNoAmendmentToken);
		}

		/// <summary>
		/// Returns Guid.Empty for an unsaved declaration, for an empty or null history, and when
		/// the newest message by DateSent is not an error type. For example, with an "IE3N01"
		/// message sent on day 1 and another type sent on day 2, the result is empty, because only
		/// the newest message is checked.
		/// </summary>
		private Guid GetErrorMessageId(IIcsDeclaration viewObjectWrappedEntity)
		{
			if (viewObjectWrappedEntity.Id == Guid.Empty)
			{
				return Guid.Empty;
			}

			var lastMessage = viewObjectWrappedEntity.MessageSummaries?.OrderByDescending(x => x.DateSent).FirstOrDefault();
			if (lastMessage == null || !m_ErrorMessageTypes.Contains(lastMessage.MessageName))
			{
				return Guid.Empty;
			}

			return lastMessage.MessageId;		
		}

		private void NoErrorsToDisplayAlert()
		{
			m_MessageBoxService.Alert(Resources.IcsDeclarationErrorsViewCaption, Resources.IcsDeclarationHasNoErrorsInstructions, Resources.IcsDeclarationHasNoErrorsMessage);
		}

		/// <summary>
		/// Reacts to deletions published for any declaration and closes only the view whose local
		/// reference number matches. Clearing IsDirty first means closing does not prompt for a
		/// save.
		/// </summary>
		private void IcsDeclarationDeletedEventHandler(string localReferenceNumber)
		{
			if (m_ViewObject == null || m_ViewObject.LocalReferenceNumber != localReferenceNumber)
			{
				return;
			}
			m_Deleting = true;
			m_ViewObject.IsDirty = false;
			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
		}

		/// <summary>
		/// Reruns whichever load action Create or Open stored last.
		/// </summary>
		private void RetryCommandHandler(object obj)
		{
			m_RetryCommandAction.Invoke();
		}

		/// <summary>
		/// The cancel flag is changed only when the view is dirty and not being deleted; otherwise
		/// the caller's value stays as it is. The related-view close events are published even if
		/// the user then cancels.
		/// </summary>
		public void HostClosing(ref bool cancel)
		{
			if (m_ViewObject != null && m_ViewObject.IsDirty && !m_Deleting)
			{
				PromptUserToSaveAndProcess(out cancel);
			}

			// Clears any unfinished send, so a later close prompt does not run the send checks.
			m_Sending = false;
			m_EventAggregator.GetEvent<CloseIcsDeclarationRelatedViewEvent>().Publish(GetCloseRelatedEntitiesViewPayload());

		    m_EventAggregator.GetEvent<CloseRelatedViewEvent>().Publish(new CloseRelatedViewEventPayload
		            {
		                UniquieReference = m_ViewObject?.LocalReferenceNumber
		            });
		}

		/// <summary>
		/// Detaches the subscriptions first so that no notification reaches the torn-down
		/// presenters, then releases the view object, after which handlers that check for null
		/// return early.
		/// </summary>
		public void HostClosed()
		{
			UnsubscribeEvents();

			if (m_HeaderPresenter != null)
			{
				m_HeaderPresenter.TearDown();
			}
			if (m_ItemPresenter != null)
			{
				m_ItemPresenter.TearDown();
			}
			m_ViewObject = null;
		}

		/// <summary>
		/// An unsaved declaration exists only in this view, so confirming deletion just closes the
		/// view; m_Deleting stops HostClosing from asking to save it.
		/// </summary>
		private void DeleteCommandHandler(object obj)
		{
			if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
			{
				if (m_MessageBoxService.PromptDelete("this declaration") == PromptDeleteResult.Delete)
				{
					Logger.Debug(x => x.Message("About to publish CloseViewEvent as Id not set Local Reference Number: [{0}]", m_ViewObject.LocalReferenceNumber));
					m_Deleting = true;
					m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
				}
				return;
			}

			Logger.Debug(x => x.Message("About to invoke LookupService to get status for Ics Declaration with Local Reference Number: [{0}] and status: [{1}]", m_ViewObject.LocalReferenceNumber, m_ViewObject.WrappedEntity.DeclarationStatusDescription));
			// A declaration with a movement reference number has been accepted, so deletion
			// becomes a cancellation request. A null status lookup does not block the plain delete
			// path.
			var statusLookup = GetDeclarationStatusLookup();

			if (!string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
			{
				HandleCancellationRequest(statusLookup);
				return;
			}

			if (statusLookup != null && !statusLookup.CanDelete)
			{
				m_MessageBoxService.Alert(Resources.IcsDeclarationEditorHostPresenterCannotDeleteDueToStatusCaption,
					Resources.IcsDeclarationEditorHostPresenterCannotDeleteDueToStatusMessage,
					Resources.IcsDeclarationEditorHostPresenterCannotDeleteDueToStatusDetail);
				return;
			}

			if (m_MessageBoxService.PromptDelete("this declaration") == PromptDeleteResult.Delete)
			{
				Logger.Debug(x => x.Message("About to publish DeleteIcsDeclarationEvent for Ics Declaration with Local Reference Number: [{0}]", m_ViewObject.LocalReferenceNumber));
				// Status updates are detached before the delete event goes out, so the view is not
				// updated while the declaration is being removed. The deleted-event handler then
				// closes the view.
				if (m_IcsDeclarationStatusUpdatedSubscriptionToken != null)
				{
					m_EventAggregator.GetEvent<Ics2EnsDeclarationUpdateNotification>().Unsubscribe(m_IcsDeclarationStatusUpdatedSubscriptionToken);
				}
				m_EventAggregator.GetEvent<DeleteIcsDeclarationEvent>().Publish(m_ViewObject.LocalReferenceNumber);
			}
		}

		/// <summary>
		/// Uses the lookup's CanDelete flag to decide whether cancellation is allowed, then
		/// publishes a cancel request, after the same confirmation prompt as delete, without
		/// closing the view.
		/// </summary>
		private void HandleCancellationRequest(IIcsDeclarationStatusLookup statusLookup)
		{
			if (!statusLookup.CanDelete)
			{
				m_MessageBoxService.Alert(Resources.IcsDeclarationEditorHostPresenterCannotCancelDueToStatusCaption,
					Resources.IcsDeclarationEditorHostPresenterCannotCancelDueToStatusMessage,
					string.Empty);
				return;
			}

			Logger.Debug(x => x.Message("Declaration Status permits cancellation for Local Reference Number: [{0}]", m_ViewObject.LocalReferenceNumber));
			if (m_MessageBoxService.PromptDelete("this declaration") == PromptDeleteResult.Delete)
			{
				m_EventAggregator.GetEvent<CancelIcsDeclarationEvent>().Publish(m_ViewObject.LocalReferenceNumber);
			}
		}

		/// <summary>
		/// When a movement reference number exists, send means amend, and the amend action must be
		/// authorised; an unauthorised user gets no message.
		/// </summary>
		private void SendCommandHandler(object obj)
		{ 
			if (!string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber) && !m_AuthorisationService.IsAuthorised("action://safetyandsecurity/ics2/declaration/amend", null))
			{
				return;
			}

			m_Sending = true;
			// Example of a send with a movement reference number: DoSave goes through
			// HandleDeclarationAmendment, whose successful transmit clears m_Sending, so the
			// transmit check below is skipped and the view closes.
			if (!DoSave(m_Sending))
			{
				return;
			}

			if (m_Sending && !TransmitIcsDeclaration())
			{
				return;
			}

			m_Closing = true;
			m_ViewObject.IsDirty = false;
			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
		}

		/// <summary>
		/// A declaration with no status yet can always be sent, and so can one whose status has no
		/// lookup entry; only a lookup that denies sending blocks it.
		/// </summary>
		private bool CanSendIcsDeclaration()
		{
			if (m_ViewObject.WrappedEntity.DeclarationStatus == null)
			{
				return true;
			}

			var statusLookup = GetDeclarationStatusLookup();
			if (statusLookup != null && !statusLookup.CanSend)
			{
				m_MessageBoxService.Alert("Unable to send", "Status prohibits Import control system declaration transmission", "");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Looks up the status entry whose Code equals the declaration's status; callers treat a
		/// null result differently.
		/// </summary>
		private IIcsDeclarationStatusLookup GetDeclarationStatusLookup()
		{	
			return m_LookupService.GetSingleLookup<IIcsDeclarationStatusLookup>("Code = {0}", m_ViewObject.WrappedEntity.DeclarationStatus);
		}

		/// <summary>
		/// Subscriptions are dropped before the send so that its status notifications do not update
		/// this view, which will close, and they are restored if the call throws. Any exception is
		/// logged and shown as an alert instead of being passed on.
		/// </summary>
		private bool TransmitIcsDeclaration()
		{
			if (!CanSendIcsDeclaration())
			{
				return false;
			}

			try
			{
				Logger.Debug(x => x.Message("About to invoke the Ics Message Processing service to Send Import Control System Declaration with Local Reference Number: [{0}]", m_ViewObject.LocalReferenceNumber));
				UnsubscribeEvents();
				IcsMessageProcessingServiceClient.SendImportControlSystemDeclaration(m_ViewObject.LocalReferenceNumber);
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occurred when sending an import control system Declaration").Exception(ex));
		        BindEvents();
				m_MessageBoxService.Alert("Send Import control system declaration", "An unexpected error occurred", "An unexpected error occurred when trying to send import control system Declaration. If this problem persists, please contact the CYRETIX Helpdesk", DialogIcon.Error);
		        return false;
			}
			m_Sending = false;
			m_ViewObject.IsDirty = false;

			return true;
		}

		/// <summary>
		/// Closes the view only after a successful save; a failed or cancelled save leaves it open
		/// with its edits.
		/// </summary>
		private void SaveCommandHandler(object obj)
		{
			if(!DoSave(false))
			{
				return;
			}

			m_Closing = true;
			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
		}

		/// <summary>
		/// The retry action rebuilds from the same inputs, so a failed build can be run again
		/// without the caller.
		/// </summary>
		public void Create(IList<IEntityIdentifier> objectsToCreateFrom, string templateName, IcsHouseConsignmentCreationEnum houseConsignmentCreationType)
		{
			m_RetryCommandAction = () =>
			{
				CreateDeclarationAsync(objectsToCreateFrom, houseConsignmentCreationType, templateName);
			};
			CreateDeclarationAsync(objectsToCreateFrom, houseConsignmentCreationType, templateName);
		}

		/// <summary>
		/// The builder service call and view object building run in the background worker's work
		/// delegate; the completion delegate binds the result or shows the error view with a Retry
		/// button.
		/// </summary>
		private void CreateDeclarationAsync(IList<IEntityIdentifier> objectsToCreateFrom, IcsHouseConsignmentCreationEnum houseConsignmentCreationType, string templateName)
		{
			var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker( (obj, e) =>
			{
				// A null source list is replaced with an empty one, so a declaration can be built
				// from the template alone.
				var buildResult = IcsDeclarationBuilderServiceClient.BuildIcsDeclaration(objectsToCreateFrom ?? new List<IEntityIdentifier>(), templateName, houseConsignmentCreationType);
				var viewObject = buildResult.Declaration;
				m_AssociatedCdsDeclarationIdentifiers = buildResult.AssociatedCdsDeclarationIdentifiers;

				var declarationViewObject = m_UnityContainer.Resolve<IIcsDeclarationViewObjectBuilder>().BuildViewObject(viewObject);
				e.Result = declarationViewObject;
			}, (obj, e) =>
			{
				try
				{
					if (e.Error != null)
					{
						Logger.Error(x => x.Message("An unexpected exception occurred when setting up the IcsDeclarationEditorHostView").Exception(e.Error));
						ShowErrorView("Creating");
						return;
					}

					// The view object is bound before the sub-presenters are set up; a cast or
					// setup failure is caught and shown as the same error view.
					m_ViewObject = (IcsDeclarationViewObject)e.Result;
					View.SetBindingSource(m_ViewObject);
					SetupSubordinatePresenters();

					// Mark view object as dirty so that new references are created.
					m_ViewObject.IsDirty = true;
					View.IsBusy = false;
				}
				catch (Exception ex)
				{
					Logger.Error(x => x.Message("An unexpected exception occurred when setting up the IcsDeclarationEditorHostView").Exception(ex));
					ShowErrorView("Creating");
				}
			});

			View.IsBusy = true;
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// The header and item presenters are given the same view object as this presenter, so
		/// edits in either page appear in the object that DoSave sends.
		/// </summary>
		private void SetupSubordinatePresenters()
		{
			m_HeaderPresenter = m_UnityContainer.Resolve<IIcsDeclarationHeaderPresenter>();
			m_HeaderPresenter.SetupPresenter(m_ViewObject);
			View.SetHeaderPage(m_HeaderPresenter.View);
			m_ItemPresenter = m_UnityContainer.Resolve<IIcsDeclarationItemPresenter>();
			m_ItemPresenter.SetupPresenter(m_ViewObject);
			View.SetItemPage(m_ItemPresenter.View);
		}

		private void ShowErrorView(string action)
		{
			View.ShowError("810000", string.Format(Resources.IcsDeclarationEditorHostPresenterFailedActivityName, action), string.Format(Resources.IcsDeclarationEditorHostPresenterFailedMessage, action), "Retry");
		}

		/// <summary>
		/// A declaration passed in directly is treated as a copy: it gets a new local reference
		/// number and is marked dirty, so saving creates a new record.
		/// </summary>
		public void Open(IIcsDeclaration icsDeclaration)
		{
			m_RetryCommandAction = () =>
			{
				Open(icsDeclaration);
			};
			FetchIcsDeclarationAsync(icsDeclaration, true);
		}

		/// <summary>
		/// The service fetch runs on the calling thread before the background load. Once it
		/// succeeds, the retry action switches to the fetched declaration, so a retry does not
		/// fetch it again.
		/// </summary>
		public void Open(string localReferenceNumber)
		{
			m_RetryCommandAction = () => { Open(localReferenceNumber); };
			try
			{
				var icsDeclaration = IcsDeclarationServiceClient.GetIcsDeclaration(localReferenceNumber);
				m_RetryCommandAction = () => { Open(icsDeclaration);};
				FetchIcsDeclarationAsync(icsDeclaration, false);
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occurred when setting up the IcsDeclarationEditorHostView").Exception(ex));
				ShowErrorView("Opening");
			}
		}

		/// <summary>
		/// When the declaration is a copy, its new local reference number is fetched in the
		/// background work too, and marking it dirty makes the first save a create.
		/// </summary>
		private void FetchIcsDeclarationAsync(IIcsDeclaration declarationToOpen, bool declarationIsReplicated)
		{
			var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((obj, e) =>
			{
				var viewObject = m_UnityContainer.Resolve<IIcsDeclarationViewObjectBuilder>().BuildViewObject(declarationToOpen);
				if (declarationIsReplicated)
				{
					var localRefNum = IcsDeclarationBuilderServiceClient.GetNextIcsLocalReferenceNumber(new IcsLocalReferenceNumberContext());
					viewObject.LocalReferenceNumber = localRefNum.LocalReferenceNumber;
					viewObject.IsDirty = true;
				}
				e.Result = viewObject;

			}, (obj, e) =>
			{
				try
				{
					if (e.Error != null)
					{
						Logger.Error(x => x.Message("An unexpected exception occurred when setting up the IcsDeclarationEditorHostView").Exception(e.Error));
						ShowErrorView("Opening");
						return;
					}
					m_ViewObject = (IcsDeclarationViewObject)e.Result;

					SetupSubordinatePresenters();
					// The messages button appears only when there is some message history to show.
					if (m_ViewObject.WrappedEntity.MessageSummaries != null && m_ViewObject.WrappedEntity.MessageSummaries.Any())
					{
						View.DisplayShowMessagesButton();
					}
					View.SetBindingSource(m_ViewObject);
					// An opened declaration is marked clean after binding, so it prompts for a
					// save only after real edits; a copy stays dirty.
					if (!declarationIsReplicated)
					{
						m_ViewObject.IsDirty = false;
					}
					View.IsBusy = false;
				}
				catch (Exception ex)
				{
					Logger.Error(x => x.Message("An unexpected exception occurred when setting up the IcsDeclarationEditorHostView").Exception(ex));
					ShowErrorView("Opening");
				}
			});

			View.IsBusy = true;
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// The information request view is allowed only for these four statuses; a declaration with
		/// no status never qualifies.
		/// </summary>
		private bool CanDisplayViewInformationRequest()
		{
			if (m_ViewObject.WrappedEntity.DeclarationStatus == null)
			{
				return false;
			}
			var allowedStatuses = new List<int>
				{
					IcsDeclarationStatus.InformationRequested,
					IcsDeclarationStatus.CommunicationErrorSubmittingInformationResponse,
					IcsDeclarationStatus.FailedToBuildInformationResponse,
					IcsDeclarationStatus.InformationResponseRejected
				};

			return allowedStatuses.Contains((int)m_ViewObject.WrappedEntity.DeclarationStatus);
		}

		/// <summary>
		/// Any result other than No or Cancel goes on to save. A failed save cancels the close and
		/// clears the pending send, so the user stays in the editor.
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

			if (!DoSave(m_Sending))
			{
				cancel = true;
				m_Sending = false;
				return;
			}
			cancel = false;
		}

		private CloseIcsDeclarationRelatedViewEventPayload GetCloseRelatedEntitiesViewPayload()
		{
			return new CloseIcsDeclarationRelatedViewEventPayload
			{
				LocalReferenceNumber = m_ViewObject?.WrappedEntity?.LocalReferenceNumber,
				ParentFormTypeEnum = ParentFormType.IcsDeclaration
			};
		}

		/// <summary>
		/// Runs the entity's own validation in the commit context. With no errors the dialog
		/// service is not called; otherwise the save goes on only if CheckAndNotify returns true.
		/// </summary>
		private bool ValidateInput()
		{
            var errors = m_ViewObject.WrappedEntity.Validate(SetDeclarationValidationContext())
                                    .Select(validationError => new FailedValidationResult{ErrorMessage = validationError.ErrorMessage, ErrorType = FailedValidationType.Error}).Cast<IFailedValidationResult>().ToList();
			if (errors.Any() && !m_ValidationDialogService.CheckAndNotify(errors))
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// Builds a new context on each call: system level, up to that level, commit type.
        /// </summary>
        private static ValidationContext SetDeclarationValidationContext()
        {
            return new ValidationContext
                {
                    ValidationLevel = ValidationLevel.System,
                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                    ValidationType = ValidationType.Commit
                };
        }

		/// <summary>
		/// Gets the wrapped domain object with the sanitiser rules applied to it.
		/// </summary>
		/// <returns>The sanitised domain object.</returns>
		private IIcsDeclaration GetSanitisedWrappedDomainObject(bool isValidating = false)
		{
			// Sanitisers change the view object in place, in ascending Priority order. When
			// validating, only those flagged to run during validation are applied, so validation
			// can also change the data being edited.
			var sanitisers = m_DeclarationSanitiserFactory.GetDeclarationSanitisers();
			if (isValidating)
			{
				sanitisers = sanitisers.Where(x => x.ExecuteSanitiserWhenValidating).ToList();
			}

			foreach (var sanitiser in sanitisers.OrderBy(x => x.Priority))
			{
				sanitiser.Sanitise(m_ViewObject);
			}
			return m_ViewObject.WrappedEntity;
		}

		/// <summary>
		/// Order matters: view checks, then entity validation, then either the amendment path or
		/// the send checks, then the dirty check, then the service call. A clean declaration
		/// returns true without a service call, which is why new and copied view objects are marked
		/// dirty.
		/// </summary>
		private bool DoSave(bool sending)
		{
			if (!View.Validate())
			{
				return false;
			}
			if (!ValidateInput())
			{
				return false;
			}

			// A declaration with a movement reference number is never saved locally here: saving
			// it always means sending an amendment, even from the Save command.
			if (!string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
			{
				return HandleDeclarationAmendment();
			}

			if (sending && !CanSendDeclaration())
			{
				return false;
			}

			if (sending && !ValidateAndPublishShowIcsDeclarationValidationResultsEvent("Send"))
			{
				return false;
			}
			if (!m_ViewObject.IsDirty)
			{
				return true;
			}

			IIcsDeclaration declaration;
			try
			{
				declaration = GetSanitisedWrappedDomainObject();
				// A new declaration has an empty Id until created; the Id is then read back by
				// local reference number, so later saves update the record instead of creating
				// another.
				if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
				{
					Logger.Debug(x => x.Message("About to invoke the ICS Declaration service to create ICS Declaration with Local Reference Number: [{0}]", m_ViewObject.LocalReferenceNumber));
					IcsDeclarationServiceClient.CreateIcsDeclaration(declaration, m_AssociatedCdsDeclarationIdentifiers?.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList());
					m_ViewObject.WrappedEntity.Id = IcsDeclarationServiceClient.GetLocallyStoredIcsDeclaration(m_ViewObject.LocalReferenceNumber).Id;
				}
				else
				{
					Logger.Debug(x => x.Message("About to invoke the ICS Declaration service to save ICS Declaration with Local Reference Number: [{0}]", m_ViewObject.LocalReferenceNumber));
					IcsDeclarationServiceClient.SaveIcsDeclaration(declaration);
				}
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occurred when saving an ICS Declaration").Exception(ex));
				m_MessageBoxService.Alert("Save ICS Declaration", "An unexpected error occurred", "An unexpected error occurred when trying to save a ICS declaration. If this problem persists, please contact the CYRETIX Helpdesk", DialogIcon.Error);
				return false;
            }

			// Cleared only after the service call succeeds, so a failed save keeps the edits
			// marked as unsaved.
			m_ViewObject.IsDirty = false;

			return true;
		}

		/// <summary>
		/// An amendment must pass the "Amend" rules, have a status lookup that allows sending and
		/// be confirmed by the user; unlike a send, a missing lookup entry blocks it.
		/// </summary>
		private bool HandleDeclarationAmendment()
		{
			if (!ValidateAndPublishShowIcsDeclarationValidationResultsEvent("Amend"))
			{
				return false;
			}

			var statusLookup = GetDeclarationStatusLookup();
			if (statusLookup == null || !statusLookup.CanSend)
			{
				m_MessageBoxService.Alert("Amendment Not Allowed", "Status prohibits amendment.", string.Empty);
				return false;
			}

			// The && makes sure nothing is transmitted when the user picks Cancel in the prompt.
			return DoesUserWantToSendAmendment() && TransmitIcsDeclarationAmendment();
		}

		/// <summary>
		/// Same check as CanSendIcsDeclaration apart from the alert wording; DoSave calls this one,
		/// and the transmit path calls the other.
		/// </summary>
		private bool CanSendDeclaration()
		{
			if (m_ViewObject.WrappedEntity.DeclarationStatus == null)
			{
				return true;
			}
			
			var statusLookup = GetDeclarationStatusLookup();
			if (statusLookup != null && !statusLookup.CanSend)
			{
				m_MessageBoxService.Alert("Unable to send", "Status prohibits declaration transmission", "");
				return false;
			}
			return true;
		}

		private bool DoesUserWantToSendAmendment()
		{
			var config = new CustomDialogConfig
			{
				WindowTitle = "Amend Declaration",
				MainInstruction = "Are you sure you want to amend this declaration?",
				Buttons =  new[] { new CustomDialogButton(CustomDialogResult.Yes, "Send Amendment"), new CustomDialogButton(CustomDialogResult.No, "Cancel")}
			};
			return (m_MessageBoxService.PromptCustom(config) == CustomDialogResult.Yes);
		}

		/// <summary>
		/// Sanitises the view object, drops subscriptions and asks the service to amend. A
		/// validation fault shows its messages in the validation dialog; any other exception
		/// restores the subscriptions and shows an alert.
		/// </summary>
		private bool TransmitIcsDeclarationAmendment()
		{
			IIcsDeclaration declaration;
			try
			{
				declaration = GetSanitisedWrappedDomainObject();
				Logger.Debug(x => x.Message("About to invoke the ICS  Message Processing service to Send Import Control System Declaration with Local Reference Number: [{0}]", m_ViewObject.LocalReferenceNumber));
				UnsubscribeEvents();
				IcsDeclarationServiceClient.AmendIcsDeclaration(declaration);
			}
			catch (FaultException<IcsDeclarationValidationFault> ex)
			{
				DisplayValidationErrors(ex, "amend");
				return false;
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occurred when sending an amendment import control system Declaration").Exception(ex));
				BindEvents();
				m_MessageBoxService.Alert("Send Import Control System declaration amendment", "An unexpected error occurred", "An unexpected error occurred when trying to send Import Control System declaration amendment. If this problem persists, please contact the CYRETIX Helpdesk", DialogIcon.Error);
				return false;
			}

			m_Sending = false;
			m_ViewObject.IsDirty = false;

			return true;
		}

		/// <summary>
		/// Turns each message in the fault's list into an error result and shows them all in one
		/// validation dialog, whose caption names the failed action.
		/// </summary>
		private void DisplayValidationErrors(FaultException<IcsDeclarationValidationFault> ex, string actionCausedError)
		{
		    var failedValidationResults = ex.Detail.ValidationErrors
		                                     .Select(validationResult => new FailedValidationResult(){ ErrorMessage = validationResult, ErrorType = FailedValidationType.Error }).Cast<IFailedValidationResult>().ToList();
			m_ValidationDialogService.CheckAndNotify(failedValidationResults, "Amend Declaration Validation Failed", string.Format("Cannot {0} (Import Control System) declaration", actionCausedError));
		}

		public ICommand RetryCommand { get; private set; }
		public IIcsDeclarationEditorHostView View { get; }

		public ICommand SaveCommand { get; private set; }

		public ICommand SendCommand { get; private set; }

		public ICommand DeleteCommand { get; private set; }

		public ICommand ShowErrorsCommand { get; private set; }

		public ICommand ValidateDeclarationCommand { get; private set; }

		public ICommand CopyToTemplateCommand { get; private set; }

        public ICommand DisplayReportsCommand { get; set; }

		public ICommand ViewInformationRequestCommand { get; private set; }

		public ICommand ViewMessagesCommand { get; private set; }

        public ICommand CopyDeclarationCommand { get; private set; }

		/// <summary>
		/// Each service client is created on first use and cached in its field, so every later call
		/// in this presenter uses the same instance.
		/// </summary>
		private IIcsDeclarationBuilderServiceClient IcsDeclarationBuilderServiceClient
			=> m_IcsDeclarationBuilderServiceClient ?? (m_IcsDeclarationBuilderServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationBuilderServiceClient>());

		private IIcsDeclarationServiceClient IcsDeclarationServiceClient
			=> m_IcsDeclarationServiceClient ?? (m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>());

		private IIcsMessageProcessingServiceClient IcsMessageProcessingServiceClient
			=> m_IcsMessageProcessingServiceClient ?? (m_IcsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsMessageProcessingServiceClient>());
	}
}
