/*
 * Handles the declaration editor's view commands. Most handlers read the shared view object and
 * either show a dialog or publish an event-aggregator event with identifiers taken from it.
 * Several handlers check that the declaration has been saved first, and the revenue and report
 * handlers call DoSave when it has not. The worksheet import builds a declaration from worksheets
 * and stores the transitional data controller that DoSave later uses. It then replaces the view
 * object's items and transport, delivery and invoice details while binding events are paused.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.CdsWorksheets;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public partial class CdsDeclarationEditorHostPresenter : Contracts.ICdsDeclarationEditorHostPresenter
	{
		/// <summary>
		/// Asks whether to switch between business and box label names. Only a Yes answer writes
		/// the flipped preference as user metadata, and the view object's own flag is not changed
		/// here.
		/// </summary>
		private void ToggleLabelsCommandHandler(object obj)
		{
			var currentLabelNames = m_ViewObject.UseDataElementLabelName
											? Resources.UsingBusinessLabelNamesValue
											: Resources.UsingBoxLabelNamesValue;
			var messageBoxResult = m_MessageBoxService.PromptCustom(new CustomDialogConfig
			{
				WindowTitle = Resources.ChangeDeclarationLabelsWindowTitle,
				MessageText = Resources.ChangeDeclarationLabelsMessageAboutWhenChangeTakesEffect,
				MainInstruction = string.Format(Resources.ChangeDeclarationLabelsMainInstruction, currentLabelNames),
				Buttons = new CustomDialogButton[]
				{
					new CustomDialogButton((int)CustomDialogResult.Yes, Resources.ChangeLabelsButtonText),
					new CustomDialogButton((int)CustomDialogResult.Cancel, Resources.ChangeDeclarationLabelsButtonCancel)
				}
			});

			if (messageBoxResult != (int)CustomDialogResult.Yes)
				return;

			var useDataElementName = !m_ViewObject.UseDataElementLabelName;
			// The boolean is interpolated as "True" or "False" inside XML shaped like
			// DataElementNameMetaData.
			var userMetaData = $@"<?xml version=""1.0""?>
<DataElementNameMetaData>
<useDataElementName>{useDataElementName}</useDataElementName>
</DataElementNameMetaData>";
			try
			{
				UserServiceClient.SetUserValue(m_UserInfoService.UserId, UserMetaDataKey.UseDataElementNameKey, $"{userMetaData}");
			}
			catch (Exception ex)
			{
				// A failed write is only logged, so the user gets no message.
				Logger.Error(x => x.Message("An unexpected error occurred while invoking SetUserValue on the UserServiceClient. See error logs").Exception(ex));
			}

		}

		/// <summary>
		/// Arriving needs valid view input. A saved declaration with unsaved changes is blocked
		/// with an alert. An unsaved declaration publishes a null identifier instead of an entity
		/// identifier.
		/// </summary>
		private void ArriveCdsDeclarationCommandHandler(object obj)
		{
			if (!View.Validate())
				return;

			if (m_ViewObject.DeclarationIdentifier != Guid.Empty && m_ViewObject.IsDirty)
			{
				m_MessageBoxService.Alert(Resources.CdsDeclarationEditorHostPresenterArriveCdsDeclarationCommandHandlerDeclarationIsDirtyCaption,
					Resources.CdsDeclarationEditorHostPresenterArriveCdsDeclarationCommandHandlerDeclarationIsDirtyMessage,
					Resources.CdsDeclarationEditorHostPresenterArriveCdsDeclarationCommandHandlerDeclarationIsDirtyDetail);
				return;
			}

			m_EventAggregator.GetEvent<ShowArriveNonInventoryLinkedDeclarationEvent>().Publish(m_ViewObject.DeclarationIdentifier == Guid.Empty
				? null
				: m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.DeclarationIdentifier));
		}

		private void ShowCdsDeclarationDocumentsUploadCommandHandler(object obj)
		{
			m_EventAggregator.GetEvent<ShowCdsDeclarationDocumentsUploadEvent>().Publish(new ShowCdsDeclarationDocumentsUploadEventPayload
			{
				DeclarationIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity),
				MovementReferenceNumber = m_ViewObject.MovementReferenceNumber,
				LocalReferenceNumber = m_ViewObject.LocalReferenceNumber
			});
		}

		/// <summary>
		/// Does nothing when there is no view object or view validation fails. Otherwise it
		/// publishes the wrapped entity itself.
		/// </summary>
		private void CopyDeclarationToTemplateCommandHandler(object obj)
		{
			if (m_ViewObject == null)
				return;
			if (!View.Validate())
				return;

			m_EventAggregator.GetEvent<CopyCdsDeclarationToTemplateEvent>().Publish(m_ViewObject.WrappedEntity);
		}

		private void CopyToTestCommandHandler(object obj)
		{
			CopyDeclaration(CdsDeclarationEnvironmentType.Test);
		}

		/// <summary>
		/// Shows errors for the newest message on this local reference number. An unsaved
		/// declaration, or a message with no errors found, gives the "no errors" alert. Exceptions
		/// are only logged.
		/// </summary>
		private void ShowErrorsCommandHandler(object obj)
		{
			if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
			{
				AlertNoErrorsToDisplay();
				return;
			}
			try
			{
				var messages = m_CdsDeclarationServiceClient.GetCdsMessages(m_ViewObject.LocalReferenceNumber);
				// Messages are ordered newest first, and the first one whose notification has no
				// tax details is picked. A message with no notification at all also qualifies.
				var declarationMessage = messages?.OrderByDescending(x => x.CreationDate).FirstOrDefault(y => y.Notification?.TaxDetails == null);
				// A "Communication Error" action, compared without case, shows the Helios
				// validation results instead of notification errors.
				if (declarationMessage != null && declarationMessage.MessageAction.Equals("Communication Error", StringComparison.OrdinalIgnoreCase))
				{
					ShowAllHeliosValidationErrors(declarationMessage);
					return;
				}
				// Notification errors are fetched by the message's id. An empty or null list falls
				// through to the "no errors" alert.
				if (declarationMessage?.Notification != null)
				{
					var identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsMessageNotification>(declarationMessage.Id);
					var errors = m_CdsDeclarationServiceClient.GetDeclarationErrorsFromMessage(identifier);

					if (errors != null && errors.Any())
					{
						var eventPayload = new ShowCdsDeclarationErrorsEventPayload
						{
							CdsMessageId = identifier.Id,
							Errors = errors,
							LocalReferenceNumber = m_ViewObject.LocalReferenceNumber,
							MovementReferenceNumber = declarationMessage.Notification.MovementReferenceNumber
						};
						m_EventAggregator.GetEvent<ShowCdsDeclarationErrorsEvent>().Publish(eventPayload);
						return;
					}
				}
				AlertNoErrorsToDisplay();
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("Unexpected error occurred on retrieving declaration messages").Exception(ex));
			}
		}

		/// <summary>
		/// Shows the request's Helios validation results as CDS errors. A missing request or an
		/// empty result list shows nothing at all.
		/// </summary>
		private void ShowAllHeliosValidationErrors(ICdsMessage declarationMessage)
		{
			var validationResults = declarationMessage.Request?.HeliosValidationResults;
			if (validationResults == null || !validationResults.Any())
				return;

			var validationResultsToDisplay = validationResults.Select(validationResult => new FailedValidationResult {ErrorMessage = validationResult, ErrorType = FailedValidationType.CdsError}).Cast<IFailedValidationResult>().ToList();
			m_ValidationDialogService.CheckAndNotify(validationResultsToDisplay, "Cannot Send CDS Declaration");
		}

		private void AlertNoErrorsToDisplay()
		{
			m_MessageBoxService.Alert(
														Resources.DeclarationHasNoErrorsCaption,
														Resources.DeclarationHasNoErrorsInstructions,
														Resources.DeclarationHasNoErrorsMessage);
		}

		/// <summary>
		/// An unsaved declaration is saved first, and the handler stops if that save fails.
		/// </summary>
		private void DisplayRevenueDetailsCommandHandler(object obj)
		{
			if (m_ViewObject.DeclarationIdentifier == Guid.Empty)
			{
				if (!DoSave()) { return; }
			}

			var payload = new ShowRevenueDetailsEventPayload
			{
				LocalReferenceNumber = m_ViewObject?.LocalReferenceNumber
			};

			m_EventAggregator.GetEvent<ShowRevenueDetailsEvent>().Publish(payload);
		}

		private void DisplayReportsCommandHandler(object obj)
		{
			//prevent user requesting reports if declaration is unsaved
			if (m_ViewObject.DeclarationIdentifier == Guid.Empty)
			{
				if (!DoSave()) { return; }
			}
			var declarationEntityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject?.WrappedEntity);
			// The import flag and final supplementary flag are false when there is no view object.
			// The supplementary flag is set only for declaration type "IMQ".
			var isImport = m_ViewObject != null && CdsDeclarationTypeFunctions.IsDeclarationImportType(m_ViewObject.WrappedEntity.InternalDeclarationType.Id);
			var isFinalSupplementaryDeclaration = m_ViewObject != null && m_ViewObject.WrappedEntity.DeclarationType == "IMQ";

			var payload = new ShowDeclarationReportDialogEventPayload
			{
				DeclarationEntityIdentifier = declarationEntityIdentifier,
				IsImport = isImport,
				DeclarationStatus = m_ViewObject?.WrappedEntity.DeclarationStatus,
				IsFinalSupplementaryDeclaration = isFinalSupplementaryDeclaration,
				LocalReferenceNumber = m_ViewObject?.WrappedEntity.LocalReferenceNumber
			};

			m_EventAggregator.GetEvent<ShowDeclarationReportsDialogEvent>().Publish(payload);
		}

		private void KeyCombinationPressedCommandHandler(KeyCombinationPressedArgs keysPressedArgs)
		{
			m_KeyPressManager.ManageKeyPress(keysPressedArgs.AltKeyPressed,
				keysPressedArgs.PressedKey, keysPressedArgs.FocusedTab, m_ViewObject.UniqueViewObjectId);
		}

		private void ShowListAssociatedRemovalsCommandHandler(object obje)
		{
			var cdsDeclIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.DeclarationIdentifier);
			m_EventAggregator.GetEvent<GetListOfRemovalsForCdsDeclarationEvent>().Publish(cdsDeclIdentifier);
		}

		/// <summary>
		/// Builds a declaration from worksheets using a newly resolved controller. That controller
		/// is kept only when a declaration comes back, and DoSave then uses it to save the
		/// transitional data. A null result or an exception clears the busy state and leaves the
		/// editor unchanged.
		/// </summary>
		private void ImportWorksheetIntoDeclarationCommandHandler(object obje)
		{
			ICdsDeclaration cdsDeclarationPopulatedFromWorksheet;

			try
			{
				View.IsBusy = true;

				var transitionalDataController = m_UnityContainer.Resolve<ICdsWorksheetTransitionalDataController>();
				cdsDeclarationPopulatedFromWorksheet = transitionalDataController.GetDeclarationPopulatedFromWorksheets(m_ViewObject.WrappedEntity,
														 m_CrmDocumentsManager, m_CrmAdditionalInformationManager);

				if (cdsDeclarationPopulatedFromWorksheet == null)
				{
					View.IsBusy = false;
					return;
				}

				m_TransitionalDataController = transitionalDataController;
			}
			catch (Exception)
			{
				View.IsBusy = false;
				return;
			}

			// The first handler is empty, and all changes to the view object happen in the second.
			new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
				(obj, e) =>
				{
				},
				(obj, e) =>
				{
					try
					{
						// Property, item-added and list-changed notifications are suspended while
						// every item is replaced. The finally block turns them back on and resets
						// bindings once, so the view refreshes a single time even after an error.
						m_ViewObject.PausePropertyChangedEvents(true);
						m_ViewObject.RaiseDeclarationItemAddedEvent(false);
						m_ViewObject.DeclarationItemsBindingSource.RaiseListChangedEvents = false;
						m_ViewObject.PauseManagerBindings = true;

						// Removes the first item until none remain, then adds the worksheet's
						// items in their order.
						while (m_ViewObject.Items.Any())
						{
							m_ViewObject.RemoveItem(m_ViewObject.Items[0]);
						};

						foreach (ICdsDeclarationItem declarationItem in cdsDeclarationPopulatedFromWorksheet.DeclarationItems)
						{
							m_ViewObject.AddNewDeclarationItem(declarationItem, false);
						}

						MapDeliveryTerms(cdsDeclarationPopulatedFromWorksheet);

						MapTransportDetails(cdsDeclarationPopulatedFromWorksheet);

						// The warehouse identity is overwritten only when the worksheet supplies
						// one. Invoice currency and total are always overwritten, even when they
						// are empty.
						if (!string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.WarehouseIdentity))
						{
							m_ViewObject.WarehouseIdentity = cdsDeclarationPopulatedFromWorksheet.WarehouseIdentity;
						}

						m_ViewObject.InvoiceCurrency = cdsDeclarationPopulatedFromWorksheet.InvoiceCurrency;
						m_ViewObject.InvoiceTotal = cdsDeclarationPopulatedFromWorksheet.InvoiceTotal;
					}
					catch (Exception ex)
					{
						Logger.Error(x => x.Message("An unexpected exception occured when importing the worksheet into the declaration").Exception(ex));
						m_MessageBoxService.Alert("Import Worksheet", "An unexpected error occured", "An unexpected error occured when importing the worksheet into the declaration.");
					}
					finally
					{
						m_ViewObject.PausePropertyChangedEvents(false);
						m_ViewObject.RaiseDeclarationItemAddedEvent(true);
						m_ViewObject.DeclarationItemsBindingSource.RaiseListChangedEvents = true;
						m_ViewObject.DeclarationItemsBindingSource.ResetBindings(false);
						m_ViewObject.PauseManagerBindings = false;
					}

					View.IsBusy = false;
				}).RunWorkerAsync();
		}

		/// <summary>
		/// Sets the transport identity first and stops if transport type details should not be
		/// filled. The job is found from the saved declaration's link or, for an unsaved one, from
		/// a parent job identifier. With no job found, nothing more is set.
		/// </summary>
		private void MapTransportDetails(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet)
		{
			PopulateTransportIdentity(m_ViewObject, cdsDeclarationPopulatedFromWorksheet);

			if (ShouldNotPopulateTransportTypeDetails(cdsDeclarationPopulatedFromWorksheet))
				return;

			if (m_ViewObject.DeclarationIdentifier != Guid.Empty)
			{
				Logger.Debug(x => x.Message(string.Format("Invoking Entity Linking Service Client to Get Job Identifier with CDS declaration ID: [{0}]", m_ViewObject.DeclarationIdentifier)));
				var jobIdentifier = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.DeclarationIdentifier));
				if (jobIdentifier == null)
					return;
				HandleTransportTypeDetails(cdsDeclarationPopulatedFromWorksheet, jobIdentifier);
			}
			else
			{
				var parentIdentifier = m_ViewObject.WrappedEntity.Parent as IEntityIdentifier;
				if (parentIdentifier != null && parentIdentifier.EntityType == EntityKey.Job)
					HandleTransportTypeDetails(cdsDeclarationPopulatedFromWorksheet, parentIdentifier);
			}
		}

		/// <summary>
		/// For an import that passes the check below, only the arrival identity is set. Any other
		/// case fills the departure identity, but only when the view's value is empty and the
		/// worksheet's is not, so existing values are never overwritten.
		/// </summary>
		private void PopulateTransportIdentity(CdsDeclarationViewObject viewObject, ICdsDeclaration cdsDeclarationPopulatedFromWorksheet)
		{
			if (m_ViewObject.IsImport && IsValidToSetTransportIdentityForImport(cdsDeclarationPopulatedFromWorksheet))
			{
				m_ViewObject.TransportIdentityOnArrival = cdsDeclarationPopulatedFromWorksheet.TransportIdentityOnArrival;
				return;
			}

			if (string.IsNullOrEmpty(m_ViewObject.TransportIdentityOnDeparture) &&
					!string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.TransportIdentityOnDeparture))
			{
				m_ViewObject.TransportIdentityOnDeparture = cdsDeclarationPopulatedFromWorksheet.TransportIdentityOnDeparture;
			}
		}

		/// <summary>
		/// True only when the view's arrival identity is empty, the worksheet has one, and the
		/// internal declaration type is one of the two fixed ids.
		/// </summary>
		private bool IsValidToSetTransportIdentityForImport(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet)
		{
			return string.IsNullOrEmpty(m_ViewObject.TransportIdentityOnArrival) &&
					!string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.TransportIdentityOnArrival) &&
					(m_ViewObject.InternalDeclarationType.Id == Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0") ||
					 m_ViewObject.InternalDeclarationType.Id == Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83"));
		}

		/// <summary>
		/// Imports skip transport details unless the internal type is one of the two fixed ids.
		/// Exports skip them when the worksheet has no departure identity.
		/// </summary>
		private bool ShouldNotPopulateTransportTypeDetails(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet)
		{
			if (m_ViewObject.IsImport)
			{
				if (ShouldNotPopulateTransportTypeDetailsForImport(cdsDeclarationPopulatedFromWorksheet))
					return true;
			}
			else if (ShouldNotPopulateTransportTypeDetailsForExport(cdsDeclarationPopulatedFromWorksheet))
				return true;

			return false;
		}

		private bool ShouldNotPopulateTransportTypeDetailsForExport(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet)
		{
			return string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.TransportIdentityOnDeparture);
		}

		private bool ShouldNotPopulateTransportTypeDetailsForImport(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet)
		{
			return m_ViewObject.InternalDeclarationType.Id != Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0") &&
					m_ViewObject.InternalDeclarationType.Id != Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83");
		}
	}
}
