/*
 * Runs an editor for a single air waybill text record: it loads or creates the record, binds it to
 * the view, and saves or deletes it. The constructor subscribes to deletion broadcasts and builds
 * privilege-keyed Save and Delete commands before it hands itself to the view. Saving goes through
 * view validation, required-field checks and core commit validation before the service call.
 * Closing the host asks about unsaved changes unless the record is being deleted. HostClosed must
 * run to drop the deletion subscription.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Transportation.Events;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Transportation.AirWaybillText
{
	public class AirWaybillTextEditorPresenter : IAirWaybillTextEditorPresenter, IStaticDataEditorPresenter
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		private readonly IEventAggregator m_EventAggregator;

		private readonly IMessageBoxService m_MessageBoxService;

		private readonly IValidationDialogService m_ValidationDialogService;

		private AirWaybillTextViewObject m_ViewObject;

		private readonly IAirWaybillTextEditorView m_View;

		private readonly ITransportationServiceClient m_TransportationServiceClient;

		private SubscriptionToken m_AirWaybillTextDeletedSubscriptionToken;

		/// <summary>
		/// Set when the editor closes because its record was deleted or was never saved, so
		/// HostClosing skips the save prompt.
		/// </summary>
		private bool m_Deleting;

		public object View
		{
			get
			{
				return m_View;
			}
		}

		public ICommand SaveCommand
		{
			get;
			set;
		}

		public ICommand DeleteCommand
		{
			get;
			set;
		}

		public AirWaybillTextEditorPresenter(IAirWaybillTextEditorView view, IDelegateCommandFactory delegateCommandFactory, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator, IMessageBoxService messageBoxService, IValidationDialogService validationDialogService, IStaticDataPrivilegeProvider privilegeProvider)
		{
			m_View = view;
			m_TransportationServiceClient = serviceClientFactory.GetServiceClient<ITransportationServiceClient>();
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_EventAggregator = eventAggregator;
			m_MessageBoxService = messageBoxService;
			m_ValidationDialogService = validationDialogService;
			BindEvents();
			SetupCommands(delegateCommandFactory, privilegeProvider);
			// The commands already exist when the view receives the presenter.
			m_View.SetPresenter(this);
		}

		private void BindEvents()
		{
			m_AirWaybillTextDeletedSubscriptionToken = m_EventAggregator.GetEvent<AirWaybillTextDeletedEvent>().Subscribe(AirWaybillTextDeletedHandler);
		}

		private void AirWaybillTextDeletedHandler(IEntityIdentifier airWaybillTextIdentifier)
		{
			// Deletions are broadcast for any record, so only a matching id closes this editor.
			// The null check covers events that arrive before NewEntity or OpenEntity has run.
			if (m_ViewObject != null && airWaybillTextIdentifier.Id == m_ViewObject.WrappedEntity.Id)
			{
				m_Deleting = true;
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
			}
		}

		private void SetupCommands(IDelegateCommandFactory delegateCommandFactory, IStaticDataPrivilegeProvider privilegeProvider)
		{
			SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, privilegeProvider.GetPrivilegeActionKey<IAirWaybillText>(StaticDataCommandActionNames.Save));
			DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, privilegeProvider.GetPrivilegeActionKey<IAirWaybillText>(StaticDataCommandActionNames.Delete));
		}

		private void DeleteCommandHandler(object obj)
		{
			// An empty id means the record was never saved, so there is nothing to delete on the
			// server and the view simply closes.
			if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
			{
				m_Deleting = true;
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
				return;
			}

			// No close happens here. The editor closes only when an AirWaybillTextDeletedEvent
			// with the same id reaches AirWaybillTextDeletedHandler.
			var domainAirWayBillText = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity);
			m_EventAggregator.GetEvent<DeleteAirWaybillTextEvent>().Publish(domainAirWayBillText);
		}

		private void SaveCommandHandler(object obj)
		{
			DoSave();
		}

		public void NewEntity()
		{
			var airWayBillText = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirWaybillText>();
			m_ViewObject = new AirWaybillTextViewObject(airWayBillText) { IsDirty = true };
			m_View.SetBindingSource(m_ViewObject);

			// Cleared after binding so that a new record nobody has touched does not trigger the
			// save prompt on close.
			m_ViewObject.IsDirty = false;
		}

		public void OpenEntity(object uniqueIdentifier)
		{
			// The service call runs on a background worker, and the completion callback marshals
			// binding back through SafeInvokeDelegate.
			var bw = new WrappedBackgroundWorkerProvider()
				.GetBackgroundWorker(
				(obj, arg) =>
				{
					arg.Result = m_TransportationServiceClient.GetAirWaybillText((IEntityIdentifier)uniqueIdentifier);
				},
				(obj, arg) =>
				{
					var airWayBillText = arg.Result as IAirWaybillText;
					if (airWayBillText != null)
					{
						m_View.SafeInvokeDelegate(() =>
						{
							m_ViewObject = new AirWaybillTextViewObject(airWayBillText);
							m_View.SetBindingSource(m_ViewObject);

							m_ViewObject.IsDirty = false;
							m_View.IsBusy = false;
						});
					}

					// Clears the busy state even when the result is null or not an
					// IAirWaybillText, so the view is never left busy.
					m_View.IsBusy = false;
				});

			m_View.IsBusy = true;

			bw.RunWorkerAsync();
		}

		/// <summary>
		/// Returns true only after a successful save; CheckForChanges relies on a false result to
		/// keep the host open.
		/// </summary>
		private bool DoSave()
		{
			Logger.Debug(x => x.Message("In DoSave()"));
			// Stops at the first failing stage, so view-level errors suppress the custom and core
			// checks.
			if (!m_View.Validate())
			{
				return false;
			}
			Logger.Debug(x => x.Message("View is valid"));

			var customErrors = DoCustomValidation();

			var coreErrors = m_ViewObject.Validate(new ValidationContext
			{
				ValidationLevel = ValidationLevel.Error,
				ValidationMode = ValidationMode.UpToSpecifiedLevel,
				ValidationType = ValidationType.Commit
			}, m_View);

			// Core messages are appended to the custom ones, so the user sees both kinds together
			// in one dialog.
			foreach (var coreError in coreErrors.Select(x => x.ErrorMessage).ToList())
			{
				customErrors.Add(coreError);
			}
			if (customErrors.Any())
			{
				ShowErrors(customErrors);
				return false;
			}

			IAirWaybillText result;
			try
			{
				result = m_TransportationServiceClient.SaveAirWaybillText((CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill.IAirWaybillText)m_ViewObject.WrappedEntity);
			}
			catch (FaultException<InvalidAirWaybillTextNameFault> ex)
			{
				ShowErrors(ex.Detail.ValidationErrors);
				return false;
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to create/update air waybill text record.").Exception(ex));
				m_MessageBoxService.Alert(Resources.SaveCaption, Resources.UnableToSaveAirWaybillTextMessage, Resources.UnableToSaveAirWaybillTextExplanation, DialogIcon.Error);
				return false;
			}

			// Copies the server id back so a record created with an empty id can now be matched by
			// the deletion handler and deleted.
			m_ViewObject.WrappedEntity.Id = result.Id;
			m_EventAggregator.GetEvent<AirWaybillTextSavedEvent>().Publish(m_ViewObject.WrappedEntity);

			// Cleared before the close is published, so HostClosing does not prompt a second time.
			m_ViewObject.IsDirty = false;
			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);

			return true;
		}

		private IList<string> DoCustomValidation()
		{
			var errors = new List<string>();
			// A null value or one made only of whitespace both count as missing.
			if (String.IsNullOrEmpty(m_ViewObject.Name?.Trim()))
			{
				errors.Add("Name is mandatory");
			}
			if (String.IsNullOrEmpty(m_ViewObject.Text?.Trim()))
			{
				errors.Add("Text is mandatory");
			}

			return errors;

		}

		private void ShowErrors(IEnumerable<string> errors)
		{
			m_ValidationDialogService.CheckAndNotify(errors.Select(x => new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error }));
		}

		/// <summary>
		/// Setting cancel to true keeps the host open.
		/// </summary>
		public void HostClosing(ref bool cancel)
		{
			if (!m_Deleting)
			{
				cancel = CheckForChanges();
			}
		}

		private bool CheckForChanges()
		{

			if (m_ViewObject != null && m_ViewObject.IsDirty)
			{
				var msgResult = m_MessageBoxService.PromptSave();

				// Cancel keeps the host open. Yes saves and keeps the host open only if the save
				// fails. No discards the changes. Any other result falls through to false and lets
				// the host close.
				switch (msgResult)
				{
					case PromptSaveResult.Cancel:
						return true;
					case PromptSaveResult.Yes:
						return !DoSave();
					case PromptSaveResult.No:
						return false;
				}
			}
			return false;
		}

		public void HostClosed()
		{
			// The token is checked because the subscription may be missing if construction did not
			// complete.
			if (m_AirWaybillTextDeletedSubscriptionToken != null)
			{
				m_EventAggregator.GetEvent<AirWaybillTextDeletedEvent>().Unsubscribe(m_AirWaybillTextDeletedSubscriptionToken);
			}

		}

	}
}
