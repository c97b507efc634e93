/*
 * Drives an editor view for one external job reference type: it binds a wrapper view object to the
 * view, saves or deletes the wrapped entity through a lazily created job service client, and
 * closes the view by publishing events. Open or CreateNewExternalJobReferenceType must run before
 * any command handler or HostClosing, since those read m_ViewObject without a null check. Save,
 * New and the close prompt all go through DoSave, which validates, persists and clears the dirty
 * flag. The m_Deleting flag is shared between deletion, the deleted-event handler and HostClosing
 * so that closing after a delete does not prompt to save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Job.Events;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using DialogResult = CYRETIX.Sequoia.Client.Interface.Services.PromptDeleteResult;

namespace CYRETIX.Sequoia.Client.Job.ExternalJobReferenceType
{
	public class ExternalJobReferenceTypeEditorPresenter : IExternalJobReferenceEditorPresenter
	{
		private readonly IExternalJobReferenceEditorView m_View;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly Microsoft.Practices.Composite.Events.IEventAggregator m_EventAggregator;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IValidationDialogService m_ValidationDialogService;
		private readonly IAuthorisationService m_AuthorisationService;
		/// <summary>
		/// Stays null until the JobServiceClient property first needs it.
		/// </summary>
		private IJobServiceClient m_JobServiceClient;
		private ExternalReferenceTypeViewObject m_ViewObject;
		/// <summary>
		/// True while the view is closing because its record was deleted; HostClosing then returns
		/// without prompting.
		/// </summary>
		private bool m_Deleting;
		/// <summary>
		/// Kept so HostClosed can remove the subscription made in BindToEvents.
		/// </summary>
		private Microsoft.Practices.Composite.Events.SubscriptionToken m_ExternalJobReferenceDeletedToken;
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		private IJobServiceClient JobServiceClient
		{
			// Creates the client on first use and reuses it on later calls.
			get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
		}

		public object View
		{
			get { return m_View; }
		}

		public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand SaveCommand { get; private set; }

		public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DeleteCommand { get; private set; }

		public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand NewCommand { get; private set; }

		public ExternalJobReferenceTypeEditorPresenter(
			IExternalJobReferenceEditorView view,
			IServiceClientFactory serviceClientFactory,
			IMessageBoxService messageBoxService,
			Microsoft.Practices.Composite.Events.IEventAggregator eventAggregator,
			IDelegateCommandFactory delegateCommandFactory,
			IDomainEntitiesProvider domainEntitiesProvider,
			IValidationDialogService validationDialogService, IAuthorisationService authorisationService
			)
		{
			m_View = view;
			m_ServiceClientFactory = serviceClientFactory;
			m_MessageBoxService = messageBoxService;
			m_EventAggregator = eventAggregator;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_ValidationDialogService = validationDialogService;
			m_AuthorisationService = authorisationService;

			// Commands and the event subscription exist before SetPresenter hands this presenter
			// to the view.
			CreateCommands(delegateCommandFactory);
			BindToEvents();

			m_View.SetPresenter(this);
		}

		private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
		{
			SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler,
				"command://saveJobExternalReference");
			NewCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewCommandHandler,
				"command://newJobExternalReference");
			DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler,
				"command://deleteJobExternalReference");
		}

		private void BindToEvents()
		{
			m_ExternalJobReferenceDeletedToken = m_EventAggregator.GetEvent<ExternalJobReferenceDeletedEvent>()
				.Subscribe(ExternalJobReferenceDeletedHandler);
		}

		public void Open(IExternalJobReferenceType externalJobReferenceType)
		{
			// IsDirty is cleared after construction, so a freshly opened record does not trigger
			// the save prompt on close.
			m_ViewObject = new ExternalReferenceTypeViewObject(externalJobReferenceType, m_DomainEntitiesProvider) { IsDirty = false };
			m_View.SetBindingSource(m_ViewObject);
			// Records that are not user defined open read-only.
			m_View.SetViewEditability(externalJobReferenceType.IsUserDefined ? EditMode.Edit : EditMode.ViewOnly);
		}

		public void CreateNewExternalJobReferenceType()
		{
            DoCreateNewRecord();
		}

		private void DoCreateNewRecord()
		{
			IExternalJobReferenceType newExternalJobReferenceType = m_DomainEntitiesProvider.CreateSequoiaEntity<IExternalJobReferenceType>();

			// New records are marked user defined, which lets Save, New and Delete treat them as
			// editable.
			m_ViewObject = new ExternalReferenceTypeViewObject(newExternalJobReferenceType, m_DomainEntitiesProvider) { IsUserDefined = true };

			m_View.SetBindingSource(m_ViewObject);
			m_View.SetViewEditability(EditMode.Edit);
		}

		private void DeleteCommandHandler(object obj)
		{
			// Records that are not user defined cannot be deleted; the user gets an alert and
			// nothing changes.
			if (!m_ViewObject.IsUserDefined)
			{
				m_MessageBoxService.Alert(Resources.UnableToDeleteExternalJobReferenceCaption,
					Resources.UnableToDeleteExternalJobReferenceMessage,
					Resources.UnableToDeleteExternalJobReferenceExplanation);
				return;
			}

			DialogResult result = m_MessageBoxService.PromptDelete("External Reference");
			// Only a No answer stops the delete; any other result goes ahead.
			if (result == DialogResult.No) return;

			// Delete external ref
			m_Deleting = true;
			// The flag is set before the close event, so HostClosing skips the unsaved-changes
			// prompt and this presenter's own deleted handler ignores the event.
			try
			{
				// The server delete and the deleted event run only when the wrapped entity's Id is
				// not Guid.Empty; otherwise only the view is closed.
				if (!m_ViewObject.WrappedEntity.Id.Equals(Guid.Empty))
				{
					IEntityIdentifier entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity);
					JobServiceClient.DeleteExternalJobReference(entityIdentifier);
					// Other open editors showing the same record close themselves through
					// ExternalJobReferenceDeletedHandler.
					m_EventAggregator.GetEvent<ExternalJobReferenceDeletedEvent>().Publish(entityIdentifier);
				}
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Unexpected exception deleting External Reference with code value {0}", m_ViewObject.Code).Exception(ex));
				m_MessageBoxService.Alert(Resources.ExternalJobReferenceTypeDeletionFailedCaption,
					Resources.ExternalJobReferenceTypeDeletionFailedMessage,
					Resources.ExternalJobReferenceTypeDeletionFailedExplanation);
				// Clearing the flag restores the save prompt on close, since the record was not
				// removed.
				m_Deleting = false;
			}

		}

		private void ExternalJobReferenceDeletedHandler(IEntityIdentifier deletedRecordIdentifier)
		{
			// Ignores events that arrive before a record is loaded or while this presenter is
			// itself deleting.
			if (m_ViewObject == null || m_Deleting) return;

			if (!m_ViewObject.WrappedEntity.Id.Equals(deletedRecordIdentifier.Id)) return;

			// Set before closing so HostClosing does not offer to save a record that no longer
			// exists.
			m_Deleting = true;
			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
		}

		private void NewCommandHandler(object obj)
		{
			// A user-defined record is saved first; if that save fails the current record stays
			// open and no new one is created.
			if (m_ViewObject.IsUserDefined)
			{
				if (!DoSave()) return;

				m_EventAggregator.GetEvent<ExternalJobReferenceSavedEvent>().Publish(null); // this will cause it to refresh the list
			}

			DoCreateNewRecord();
		}

		private void SaveCommandHandler(object obj)
		{
			// Read-only records are closed without saving; clearing IsDirty keeps CheckForChanges
			// from prompting during the close.
			if (!m_ViewObject.IsUserDefined)
			{
				m_ViewObject.IsDirty = false;
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
				return;
			}

			if (!DoSave()) return;

			m_EventAggregator.GetEvent<ExternalJobReferenceSavedEvent>().Publish(null); // this will cause it to refresh the list
			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
		}

		/// <summary>
		/// Save changes through the job service
		/// </summary>
		/// <returns>True if saved</returns>
		private bool DoSave()
		{
			// Checks run in order: view validation, the dirty flag, then entity validation. Only
			// after all three pass is the service called.
			if (!m_View.Validate())
				return false;

			// An unchanged record counts as saved without calling the service.
			if (!m_ViewObject.IsDirty)
			{
				return true;
			}

			if (!ValidateJobExternalReferenceType())
				return false;

			try
			{
				m_ViewObject.Commit(); // necessary
				IExternalJobReferenceType savedExternalJobReferenceType = JobServiceClient.SaveExternalJobReference((IExternalJobReferenceType) m_ViewObject.WrappedEntity);
				// Copies the Id returned by the service onto the wrapped entity, so a later delete
				// or save of this record uses that Id.
				m_ViewObject.WrappedEntity.Id = savedExternalJobReferenceType.Id;
				m_ViewObject.IsDirty = false;
				return true;
			}
			catch (FaultException<ExternalJobReferenceAlreadyExistsFault>)
			{
				// A duplicate-code fault becomes a validation error naming the code; DoSave then
				// returns false and the view stays open.
				m_ValidationDialogService.CheckAndNotify(new List<IFailedValidationResult>
				                                         	{
				                                         		new FailedValidationResult
				                                         			{
				                                         				ErrorType = FailedValidationType.Error,
				                                         				ErrorMessage = string.Format("An External Reference with code {0} already exists.", m_ViewObject.Code)
				                                         			}
				                                         	});
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Unexpected exception saving External Reference with code value {0}", m_ViewObject.Code).Exception(ex));
				m_MessageBoxService.Alert(Resources.ExternalJobReferenceTypeSaveFailedCaption,
				                          Resources.ExternalJobReferenceTypeSaveFailedMessage,
				                          Resources.ExternalJobReferenceTypeSaveFailedExplanation);
			}
			return false;
		}

		private bool ValidateJobExternalReferenceType()
		{
			// Validates the view object at Commit level, up to and including errors, with the view
			// passed as context.
			IList<IValidationError> validationResults = m_ViewObject.Validate(
				new ValidationContext
					{
						ValidationLevel = ValidationLevel.Error,
						ValidationMode = ValidationMode.UpToSpecifiedLevel,
						ValidationType = ValidationType.Commit
					},m_View);

			var failedValidationResults = validationResults.Select(x => new FailedValidationResult
				{
					ErrorMessage = x.ErrorMessage,
					ErrorType = FailedValidationType.Error,
					RuleName = x.RuleName
				}).ToList();

			// The dialog service's result decides whether DoSave continues to the service call.
			return m_ValidationDialogService.CheckAndNotify(failedValidationResults);
		}

		public void HostClosing(ref bool cancel)
		{
			// After a delete has started, closing is never blocked.
			if (m_Deleting) return;
            // Setting cancel to true keeps the host open.
            cancel = CheckForChanges();
		}

		private bool CheckForChanges()
		{
			m_View.Validate(); // triggers updates of bindings
			// Clean records close without a prompt.
			if (!m_ViewObject.IsDirty) return false;

			var result = m_MessageBoxService.PromptSave();

			switch (result)
			{
				case PromptSaveResult.Cancel:
					return true;
				case PromptSaveResult.Save:
					// Choosing Save without authorisation for the save command keeps the view open
					// rather than discarding the changes.
					if (!m_AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_ViewObject.WrappedEntity))
						return true;
					// A failed save cancels the close, so the user can correct the record.
					return !DoSave();
				case PromptSaveResult.DoNotSave:
					return false;
				default:
					// Any other prompt result lets the view close without saving.
					return false;
			}
		}

		public void HostClosed()
		{
			// The token is null only if BindToEvents never ran; otherwise the deleted-event
			// subscription is removed when the host closes.
			if (m_ExternalJobReferenceDeletedToken != null)
				m_EventAggregator.GetEvent<ExternalJobReferenceDeletedEvent>().Unsubscribe(m_ExternalJobReferenceDeletedToken);
		}

	}
}
