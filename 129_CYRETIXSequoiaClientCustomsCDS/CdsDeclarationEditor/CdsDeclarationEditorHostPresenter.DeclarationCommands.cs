/*
 * Command handlers and helpers for the CDS declaration editor host. They fill worksheet values,
 * manage the transitional data, lock state and side panes, delete and copy declarations, and drive
 * the send path. DoSend runs CanTransmitDeclaration first. A declaration without an MRN is then
 * saved and sent as new. A declaration with an MRN goes through the amendment path, which asks for
 * a reason, repeats the inventory prompts, saves, and then sends the amendment. The message-log
 * and declaration-state panes share visibility flags on m_ViewObject, and opening one turns the
 * other off. Helper presenters are resolved from the Unity container on first use and kept in
 * fields.
 */
using System;
using System.Drawing;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;
using CYRETIX.Sequoia.Client.Interface.CdsWorksheets;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    /// <summary>
    /// This class mediates between the header and item presenters for a given declaration.  It also
    /// mediates updates to view obects and labelling (Note, not all view objects have view state and so
    /// have been omitted from this pattern - specifically Item, TransportIdentity and ItemDocument
    /// view objects.
    /// </summary>
    public partial class CdsDeclarationEditorHostPresenter : ICdsDeclarationEditorHostPresenter, IBaseAsynchronousDataViewPresenter
    {
        private void HandleTransportTypeDetails(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet, IEntityIdentifier parentIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking Job Service Client to GetJob with Job Header ID: [{0}]",
                                                     parentIdentifier.Id));
            // The job is fetched by the parent identifier's Id. When no job comes back, the
            // transport type is left as it was.
            var jobHeader = JobServiceClient.GetJob(parentIdentifier.Id, m_DomainEntitiesProvider);

            if (jobHeader == null) return;

            Logger.Debug(x => x.Message("Getting transport type from Job with Job Header ID: [{0}]",
                                                            parentIdentifier.Id));
            var transportType = GetTransportTypeFromJob(jobHeader.Mode);

            PopulateTransportTypeDetails(cdsDeclarationPopulatedFromWorksheet, transportType);
        }

        private int GetTransportTypeFromJob(string jobHeaderMode)
        {
            // Mode matching ignores case: Air or air gives 40, Road gives 30, and any other mode,
            // such as Sea, gives 10.
            if (jobHeaderMode.Equals("Air", StringComparison.OrdinalIgnoreCase))
            {
                return 40;
            }

            if (jobHeaderMode.Equals("Road", StringComparison.OrdinalIgnoreCase))
            {
                return 30;
            }

            return 10;
        }

        private void PopulateTransportTypeDetails(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet, int transportType)
        {
            // An export sets the transport type on departure and an import sets it on arrival. The
            // log shows the worksheet's own values, while the value assigned is the one derived
            // from the job mode.
            if (!m_ViewObject.IsImport)
            {
                Logger.Debug(x => x.Message("Setting transport type on departure: [{0}] and transport identity on departure: [{1}] on CDS declaration with LRN: [{2}]",
                             cdsDeclarationPopulatedFromWorksheet.TransportTypeOnDeparture, 
                             cdsDeclarationPopulatedFromWorksheet.TransportIdentityOnDeparture,
                             m_ViewObject.LocalReferenceNumber));
                m_ViewObject.TransportTypeOnDeparture = transportType;
            }
            else
            {
                Logger.Debug(x => x.Message("Setting transport type on arrival: [{0}] and transport identity on departure: [{1}] on CDS declaration with LRN: [{2}]",
                            cdsDeclarationPopulatedFromWorksheet.TransportTypeOnArrival,
                            cdsDeclarationPopulatedFromWorksheet.TransportIdentityOnArrival,
                            m_ViewObject.LocalReferenceNumber));
                m_ViewObject.TransportTypeOnArrival = transportType;
            }
        }

        private void MapDeliveryTerms(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet)
        {
            // Only non-empty worksheet values overwrite the view object. A worksheet with only
            // DeliveryTerms set changes the terms and leaves both location fields as they were.
            if (string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.DeliveryTerms) &&
                string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.DeliveryTermsUnLocation) &&
                string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.DeliveryTermsLocation))
            {
                return;
            }

            if (!string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.DeliveryTerms))
            {
                m_ViewObject.DeliveryTerms = cdsDeclarationPopulatedFromWorksheet.DeliveryTerms;
            }

            if (!string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.DeliveryTermsUnLocation))
            {
                m_ViewObject.DeliveryTermsUnLocode = cdsDeclarationPopulatedFromWorksheet.DeliveryTermsUnLocation;
            }

            if (!string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.DeliveryTermsLocation))
            {
                m_ViewObject.DeliveryTermsLocation = cdsDeclarationPopulatedFromWorksheet.DeliveryTermsLocation;
            }
        }

        private void ViewTransitionalDataCommandHandler(object obj)
        {
            // Resolved on first use and reused after that.
            if (m_TransitionalDataController == null)
            {
                m_TransitionalDataController = m_UnityContainer.Resolve<ICdsWorksheetTransitionalDataController>();
            }

            var cdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.DeclarationIdentifier);

            m_TransitionalDataController.ShowDeclarationTransitionalData(cdsDeclarationIdentifier);

            // The declaration is marked dirty only when the controller reports rows to remove, so
            // a later save persists the removal. This handler never clears the dirty flag.
            if (!m_TransitionalDataController.HasTransitionalRowsToRemove) return;

            m_ViewObject.IsDirty = true;
        }

        private void UnlockDeclarationCommandHandler(object obj)
        {
            // Does nothing when the declaration is not locked or when the user declines to unlock.
            if (!m_DeclarationLocked) return;

            if (!PromptUserToConfirmUnlock()) return;

            // Passing true makes every part editable and clears m_DeclarationLocked before the
            // regime manager is set up again.
            SetReadOnlyState(true);

            SetupDeclarationRegimeManager();
        }

        private void SetReadOnlyState(bool isEditable)
        {
            m_HeaderPresenter.ToggleReadOnlyState(isEditable);
            // The item presenter may be absent, so it is null-checked. The header presenter and
            // the view are always updated.
            m_ItemPresenter?.ToggleReadOnlyState(isEditable);
            View.ToggleReadOnlyState(isEditable);
            // The lock flag is always the inverse of the editable state passed in.
            m_DeclarationLocked = !isEditable;
        }

        private bool PromptUserToConfirmUnlock()
        {
            var unlockDialogConfig = new CustomDialogConfig
            {
                Buttons = new[] { new CustomDialogButton(0, "Unlock"), new CustomDialogButton(1, "Don't Unlock") },
                WindowTitle = "Unlock Declaration",
                MainInstruction = "Are you sure you want to unlock this declaration?",
                MessageText = "The declaration is locked because it is awaiting an action from Customs. It should not be edited until Customs have responded. Unlock only if you believe a system error has occurred.",
            };

            // Only Unlock (button 0) returns true. Don't Unlock or any other result keeps the
            // declaration locked.
            return m_MessageBoxService.PromptCustom(unlockDialogConfig) == 0;
        }

        private void SetDeclarationRegimeCommandHandler(object obj)
        {
            m_CdsDeclarationOptionalDataElementManager.HandleRegimeChanged(m_ViewObject);
        }

        private void ShowDeclarationRegimeInformationCommandHandler(object obj)
        {
            var message = Resources.RegimeDialogCaption;
            var caption = Resources.RegimeDialogTitle;
            var informationToBeShown = FormatContent();
            // Uses a fixed dialog size for the regime guidance text that FormatContent builds.
            var dialogFormSize = new Size(720, 230);

            m_EventAggregator.GetEvent<ShowInformationDialogEvent>()
                .Publish(new ShowInformationDialogEventArgs(message, caption, informationToBeShown, dialogFormSize, null));
        }

        private string FormatContent()
        {
            return "A CDS declaration covers different categories.  Selecting a category from the " +
            "drop-down list will enable guidance within Sequoia to assist you in completion of " +
            "the declaration." + "\r\n" + "\r\n" +
            "This guidance will take the form of ‘low-lighting’ controls which are not deemed " +
            "necessary for that category and these controls will not receive focus when tabbing " +
            "through the form. However, all controls will remain editable should you wish to supply " +
            "the information and will be included in the declaration made to QUASALIX." + "\r\n" +
                       "\r\n" +
            "Changing the required category or switching to “No Guidance Required” will not remove " +
                       "any of your data.";

        }

        private void ShowDeclarationDataElementsCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<ShowCdsDeclarationDataElementsEvent>()
                .Publish(m_ViewObject.WrappedEntity.InternalDeclarationType);
        }

        private void ViewMessagesCommandHandler(object obj)
        {
            // Toggles the pane. Hiding it returns without touching the view.
            m_ViewObject.MessageLogViewerVisible = !m_ViewObject.MessageLogViewerVisible;
            if (!m_ViewObject.MessageLogViewerVisible)
            {
                return;
            }

            // The presenter is resolved once. Both branches turn off a visible state pane, reload
            // the messages for the current local reference number and hand the view to the host.
            // DeclarationStateViewVisible itself is not changed here.
            if (m_MessageLogViewerPresenter == null)
            {
                if (m_ViewObject.DeclarationStateViewVisible)
                {
                    View.ToggleDeclarationStateViewOff();
                }
                
                m_MessageLogViewerPresenter =
                    m_UnityContainer.Resolve<IMessageLogViewerPresenter>();
                m_MessageLogViewerPresenter.ShowMessages(m_ViewObject.LocalReferenceNumber);
                View.SetMessageView(m_MessageLogViewerPresenter.View);
            }
            else
            {
                if (m_ViewObject.DeclarationStateViewVisible)
                {
                    View.ToggleDeclarationStateViewOff();
                }

                m_MessageLogViewerPresenter.ShowMessages(m_ViewObject.LocalReferenceNumber);
                View.SetMessageView(m_MessageLogViewerPresenter.View);
            }
        }

        private void ShowDeclarationStateCommandHandler(object obj)
        {
            // The pane flag is toggled. A visible message pane is closed and its flag cleared, so
            // the two panes are not shown together.
            m_ViewObject.DeclarationStateViewVisible = !m_ViewObject.DeclarationStateViewVisible;
            
            if (m_ViewObject.MessageLogViewerVisible)
            {
                View.ToggleMessagesViewOff();
                m_ViewObject.MessageLogViewerVisible = false;
            }

            if (m_CdsDeclarationStatePresenter == null)
            {
                m_CdsDeclarationStatePresenter = m_UnityContainer.Resolve<ICdsDeclarationStatePresenter>();
            }

            // Setup and the view hand-off run on every call, whichever way the flag was toggled.
            m_CdsDeclarationStatePresenter.Setup(m_ViewObject.LocalReferenceNumber);

            View.SetDeclarationStateView(m_CdsDeclarationStatePresenter.View);
        }

        private void RetryCommandHandler(object obj)
        {
            m_RetryCommandAction();
        }

        private void DeleteCommandHandler(object obj)
        {
            // An empty Id means the declaration was never saved. After confirmation the editor
            // just closes without a delete event. A saved declaration instead publishes
            // DeleteCdsDeclarationEvent, with no prompt here.
            if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
            {
                var result = m_MessageBoxService.PromptDelete("this declaration");

                if (result == PromptDeleteResult.No)
                {
                    return;
                }

                // The deleting flag is set before the close event is published.
                m_Deleting = true;

                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            else
            {
                m_EventAggregator.GetEvent<DeleteCdsDeclarationEvent>()
                    .Publish(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(
                            m_ViewObject.WrappedEntity.Id));
            }
        }

        private void CopyToLiveCommandHandler(object obj)
        {
            // The licensing check comes before any permission check.
            if (!m_UserInfoService.IsCdsModuleEnabled())
            {
                m_MessageBoxService.Alert(Resources.NotLicensedForCdsDeclarationsCaption, Resources.NotLicensedForCdsDeclarationsMessage, Resources.NotLicensedForCdsDeclarationsDetail);
                return;
            }

            CopyDeclaration(CdsDeclarationEnvironmentType.Live);
        }

        private void CopyDeclaration(CdsDeclarationEnvironmentType environmentType)
        {
            // An export declaration also needs the live-create permission, checked before the
            // general create permission. The first check that fails shows an alert and stops the
            // copy.
            var isExport = CdsDeclarationTypeFunctions.IsDeclarationExportType(m_ViewObject.WrappedEntity.InternalDeclarationType.Id);

            if (isExport && !m_AuthorisationService.IsAuthorised("action://declaration/uk/create/live/cds", m_ViewObject.WrappedEntity, true))
            {
                m_MessageBoxService.Alert(Resources.PermissionDeniedMainMessageBoxCaption,
                    Resources.PermissionDeniedMainInstruction,
                    Resources.PermissionDeniedMessage);
                return;
            }

            if (!m_AuthorisationService.IsAuthorised("action://cds/declaration/create", m_ViewObject.WrappedEntity, true))
            {
                m_MessageBoxService.Alert(Resources.CopyCdsDeclarationMessageBoxCaption,
                    Resources.PermissionDeniedMainInstruction,
                    Resources.CdsCreateDeclarationPermissionMessage);
                return;
            }

            //Hanlde no view
            if (m_ViewObject == null) return;

            // The view must validate before the copy is published.
            if (!((IRegimeManageableView) View).Validate())
            {
                return;
            }

            // The additional commodity and procedure lists are finalised before the entity is
            // published, so the copy carries them.
            m_ViewObject.FinaliseAdditionalCommodityAndProcedureLists();
            m_EventAggregator.GetEvent<CopyCdsDeclarationEvent>().Publish(new CopyCdsDeclarationEventPayload
            {
                declarationToCopy = m_ViewObject.WrappedEntity,
                IsTraderDressRehearsal =
                    environmentType != CdsDeclarationEnvironmentType.Live
            });
        }

        private void PromptUsertoUnlockDeclarationForAction(string actionText)
        {
            // For the action Send, the title is Send Declaration and the detail ends with "before
            // you can send it".
            m_MessageBoxService.Alert(string.Format("{0} Declaration", actionText),
                "Declaration requires unlocking",
                string.Format("You must unlock this declaration before you can {0} it", actionText.ToLower()));
        }

        private void SendCommandHandler(object obj)
        {
            // The view validates first. Send then passes isSaving false, so amendment messages use
            // the send caption and no save confirmation is asked.
            if (!((IRegimeManageableView)View).Validate())
            {
                return;
            }
            DoSend(isSaving: false);
        }

        private void DoSend(bool isSaving)
        {
            // Every send starts with the transmit checks, which may already have removed inventory
            // documents from the view object.
            if (!CanTransmitDeclaration())
            {
                return;
            }

            // Returns true when the declaration has no MRN and was handled as a new declaration,
            // whether or not its save succeeded. Only a declaration with an MRN continues to the
            // amendment path.
            if (SaveThenSendUnAcceptedDeclaration())
            {
                return;
            }

            SaveThenSendDeclarationAmendment(isSaving);
        }

        private void SaveThenSendDeclarationAmendment(bool isSaving)
        {
            // Asks whether the status allows an amendment, asks for save confirmation when saving,
            // and collects the amendment reason. Any decline leaves
            // ShouldTheAmendedDeclarationBeSent unset, and the send stops.
            var sendDeclarationMetaData = ShouldSendAmendedDeclaration(isSaving);

            if (!sendDeclarationMetaData.ShouldTheAmendedDeclarationBeSent)
            {
                return;
            }

            // In CanTransmitDeclaration the non-inventory prompt runs only without an MRN. For an
            // amendment, which has an MRN, the prompt is asked here instead.
            if (ShouldPromptUserToSendNonInventoryDeclaration())
            {
                var shouldSendDeclaration = AskIfNonInventoryLinkedDeclarationShouldBeSent();

                if (!shouldSendDeclaration)
                {
                    return;
                }
            }

            // The export check repeats here. RemoveInventoryDetails takes only Z-category MCR
            // documents.
            if (IsLiveExportAndInventoryLinked())
            {
                if (!IsCdsExportInventoryLinkingEnabled())
                {
                    var decision = UserDecisionToRemoveExportInventoryDetailsFromDeclaration();
                    if (!decision)
                    {
                        return;
                    }

                    RemoveInventoryDetails();
                }
            }

            // The amendment is sent only after a successful save. A failed save stops the send.
            if (!DoSave())
            {
                return;
            }

            DoSendAmendmentMessageToCds(sendDeclarationMetaData.ReasonForAmendment);

        }




        private ShouldSendDeclarationMetaData ShouldSendAmendedDeclaration(bool isSaving)
        {
            // This default object is returned on every decline below.
            var shouldSendAmendment = new ShouldSendDeclarationMetaData();

            if (!DoesDeclarationStatusAllowAmendmentToBeSent(isSaving))
            {
                return shouldSendAmendment;
            }

            // Save confirmation is asked only on the save path. A send has already been chosen
            // explicitly.
            if (isSaving && !ShowSaveAmendmentMessageDialog())
            {
                return shouldSendAmendment;
            }

            object reasonForAmendment;
            if (!ShowDeclarationAmendmentModalDialog(out reasonForAmendment))
            {
                return shouldSendAmendment;
            }

            // The amendment dialog output is cast to the reason string passed on to
            // DoSendAmendmentMessageToCds.
            return new ShouldSendDeclarationMetaData
            {
                ReasonForAmendment = (string)reasonForAmendment,
                ShouldTheAmendedDeclarationBeSent = true
            };
        }

        private bool SaveThenSendUnAcceptedDeclaration()
        {
            // An MRN means the declaration was already accepted, so the caller switches to the
            // amendment path.
            if (!string.IsNullOrEmpty(m_ViewObject.WrappedEntity.MovementReferenceNumber))
            {
                return false;
            }

            // A failed save still returns true, so DoSend stops without trying an amendment.
            if (!DoSave())
            {
                return true;
            }

            SendNewDeclarationToCds();

            return true;
        }

        private bool ShouldAskUserToConfirmSendingNonInventoryLinkedDeclaration()
        {
            // Only a declaration without an MRN reaches the non-inventory prompt through
            // CanTransmitDeclaration.
            if (!string.IsNullOrEmpty(m_ViewObject.WrappedEntity.MovementReferenceNumber))
            {
                return false;
            }

            return ShouldPromptUserToSendNonInventoryDeclaration();
        }

        private bool ShouldPromptUserToSendNonInventoryDeclaration()
        {
            // A trader dress rehearsal never needs the prompt.
            if (m_ViewObject.WrappedEntity.IsTraderDressRehearsal)
            {
                return false;
            }

            var declarationTypesToCheck = new[]
            {
                new Guid("55810589-0E65-4DCD-912C-A89A00882BC0"),
                new Guid("53E23F3C-B7C8-494D-93EF-A89A0088406D"),
            };

            // Only the two listed internal declaration types are checked. Every other type returns
            // false.
            if (!declarationTypesToCheck.Contains(m_ViewObject.WrappedEntity.InternalDeclarationType.Id))
            {
                return false;
            }

            // Any previous document of type MCR, in any category and any letter case, counts as
            // linked, so no prompt is needed.
            if (m_ViewObject.PreviousDocuments.Any(x => "MCR".Equals(x.Type, StringComparison.OrdinalIgnoreCase)))
            {
                return false;
            }

            return true;
        }

        private bool AskIfNonInventoryLinkedDeclarationShouldBeSent()
        {
            // Returns true only for YesButton. Unlike the removal prompts, where only NoButton
            // declines, any other result here means Don't Send.
            return m_MessageBoxService
                       .PromptCustom(
                           new CustomDialogConfig
                           {
                               WindowTitle = Resources.SendNonInventoryLinkedDeclarationMessageBoxCaption,
                               MainInstruction = Resources.SendNonInventoryLinkedDeclarationMessageBoxMainInstruction,
                               MessageText = Resources.SendNonInventoryLinkedDeclarationMessageBoxMessageText,
                               MainIcon = DialogIcon.Warning,
                               Buttons = new[]
                               {
                                   new CustomDialogButton(YesButton, "Send"),
                                   new CustomDialogButton(NoButton, "Don't Send")
                               },
                           }) == YesButton;
        }


    }
}
