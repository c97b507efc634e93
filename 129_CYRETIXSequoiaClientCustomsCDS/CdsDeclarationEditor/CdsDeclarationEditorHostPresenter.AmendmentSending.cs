/*
 * Decides whether a CDS declaration may be transmitted, and sends a new declaration or an
 * amendment through CdsMessageProcessingServiceClient. CanTransmitDeclaration is the gate, and
 * each failed check stops the send. The checks run in order: the creator permission, the lock, two
 * validation passes, then the inventory-linking prompts, which may remove MCR previous documents
 * from m_ViewObject before the caller saves. Amendments also pass a status check that blocks the
 * listed final or cancelling statuses. Typed service faults are shown through
 * m_ValidationDialogService. Any other failure is logged and shown as an alert, and the editor
 * view is closed only after a successful send.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationValidation;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using FailedValidationResult = CYRETIX.Sequoia.Common.Validation.FailedValidationResult;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public partial class CdsDeclarationEditorHostPresenter : ICdsDeclarationEditorHostPresenter
    {
        #region Private methods

        private bool ShowDeclarationAmendmentModalDialog(out object result)
        {
            // The resolved amendment presenter replaces any earlier one in m_AmendmentPresenter.
            // Returns true only on OK. The out result is the dialog output, which
            // ShouldSendAmendedDeclaration casts to the amendment reason string.
            m_AmendmentPresenter = m_UnityContainer.Resolve<ICdsDeclarationAmendmentPresenter>();
            return m_ModalDialogService.ShowDialog(m_AmendmentPresenter, out result) == MessageDialogResult.OK;
        }

        private void SendNewDeclarationToCds()
        {
            try
            {
                // The view closes only after the send call returns. On any caught failure the
                // editor stays open so the user can correct the declaration.
                CdsMessageProcessingServiceClient.SendCdsDeclaration(m_CdsDeclarationIdentifier);
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            catch (FaultException<CdsDeclarationValidationFault> fe)
            {
                // Each error string in the fault becomes one FailedValidationResult carrying that
                // message, and they are shown together by the validation dialog service.
                IList<IFailedValidationResult> result = new List<IFailedValidationResult>();
                result =
                    fe.Detail.ValidationErrors.Select(x => new FailedValidationResult {ErrorMessage = x}).Cast<IFailedValidationResult>().ToList();
                m_ValidationDialogService.CheckAndNotify(result);
            }
            catch (FaultException<CdsDeclarationSendValidationFault> exc)
            {
                // Uses the same mapping as the validation fault above, applied to the
                // send-validation fault's error strings.
                IList<IFailedValidationResult> result = new List<IFailedValidationResult>();
                result =
                    exc.Detail.ValidationErrors.Select(x => new FailedValidationResult {ErrorMessage = x}).Cast<IFailedValidationResult>().ToList();
                m_ValidationDialogService.CheckAndNotify(result);
            }
            //V1.8 - Exception handling for Export inventory linking
            catch (FaultException<CdsExportInventoryLinkingFault> e)
            {
                // The inventory-linking fault has no error list, so its exception message is shown
                // as a single failure of type External.
                IList<IFailedValidationResult> result = new List<IFailedValidationResult>
                {
                    new FailedValidationResult {ErrorType = FailedValidationType.External, ErrorMessage = e.Message}
                };

                m_ValidationDialogService.CheckAndNotify(result);
            }
            catch (Exception e)
            {
                // Reached by any failure the typed catches above did not match, including other
                // FaultException types. It is logged with the entity Id and shown to the user as a
                // generic send alert.
                Logger.Error(
                    x =>
                        x.Message("An unexpected error occurred sending a CDS declaration ID matching ID: {0}",
                            m_ViewObject.WrappedEntity.Id).Exception(e));
                m_MessageBoxService.Alert(Resources.SendCdsDeclarationMessageCaption,
                    Resources.SendCdsDeclarationMessageInstruction, Resources.SendCdsDeclarationMessageText);
            }
        }

        private void DoSendAmendmentMessageToCds(string reasonForAmendment)
        {
            try
            {
                // On success, the related editors are closed first, then this view.
                CdsMessageProcessingServiceClient.SendCdsDeclarationAmendment(m_CdsDeclarationIdentifier, reasonForAmendment);
                PublishRelatedCloseEditorsEvents();
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            // V1.8 Export Inventory Linking Exception handling
            catch (FaultException<CdsExportInventoryLinkingFault> e)
            {
                IList<IFailedValidationResult> result = new List<IFailedValidationResult>
                {
                    new FailedValidationResult {ErrorType = FailedValidationType.External, ErrorMessage = e.Message}
                };

                m_ValidationDialogService.CheckAndNotify(result);
            }
            catch (Exception ex)
            {
                // Unlike the new-declaration path, this failure is logged by local reference
                // number rather than entity Id.
                Logger.Error(x =>x.Message("An unexpected error occurred send a declaration amendment for declaration matching LRN:" +
                                                    " [{0}]" + ". See error logs",
                            m_ViewObject.LocalReferenceNumber)
                        .Exception(ex));
                m_MessageBoxService.Alert(Resources.SendCdsDeclarationMessageCaption,
                    Resources.SendCdsDeclarationMessageInstruction, Resources.SendCdsDeclarationMessageText);
            }
        }

        private bool CanTransmitDeclaration()
        {
            // The send permission is checked only when the current user created the declaration or
            // no creator is recorded (Guid.Empty). A declaration created by another user skips
            // this check.
            if (m_ViewObject.WrappedEntity.CreatedBy == m_UserInfoService.UserId ||
                m_ViewObject.WrappedEntity.CreatedBy == Guid.Empty)
            {
                const string User_Created_Declaration_Permission = "action://declaration/userCreated/cds/send";
                if (!m_AuthorisationService.IsAuthorised(User_Created_Declaration_Permission, m_ViewObject.WrappedEntity, true))
                {
                    m_MessageBoxService.Alert(
                        Resources.CdsDeclarationEditorHostPresenterTransmitUserCreatedDeclarationCaption,
                        Resources.PermissionDeniedMainInstruction,
                        Resources.CdsDeclarationEditorHostPresenterTransmitUserCreatedDeclarationDetail);
                    return false;
                }
            }

            // A locked declaration cannot be sent. The user is told to unlock it first, with the
            // dialog text built for the action Send.
            if (m_DeclarationLocked)
            {
                PromptUsertoUnlockDeclarationForAction("Send");
                return false;
            }

            // The first validation pass covers the editor input for a commit, up to Error level.
            // Any failure stops the send.
            ValidationContext validationContext = new ValidationContext { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit };
            //Check the validation for the declaration
            if (!ValidateInput(validationContext))
            {
                return false;
            }

            // The second validation pass checks the mapped entity. If it finds errors, the results
            // event has already been published and the send stops.
            if (!ValidateAndPublishShowCdsDeclarationValidationResultsEvent())
            {
                return false;
            }

            //V1.8  Export inventory linking 
            //Checks whether an Import traderdressrehearsal declaration is linked to an inventory
            if (IsImportTraderDressRehearsalAndInventoryLinked())
            {
                // The three inventory branches are exclusive and tried in order. First, an import
                // dress rehearsal with a Z/MCR document must have it removed. Second, a live
                // import with no MRN, of the listed types and with no MCR document, needs
                // confirmation. Third, a live export with an MCR document needs a removal
                // decision, but only while export linking is not yet enabled.
                if (!UserDecisionToRemoveInventoryDetailsFromDeclaration())
                {
                    return false;
                }

                // Removal changes only the view object. The save that DoSend performs next is what
                // leaves the documents out of the sent declaration.
                RemoveInventoryDetails();
            }
            //Checks whether a live import declaration has no inventory linking and the declaration has no MRN number
            else if (ShouldAskUserToConfirmSendingNonInventoryLinkedDeclaration())
            {
                if (!AskIfNonInventoryLinkedDeclarationShouldBeSent())
                {
                    return false;
                }
            }
            //Checks if the inventory linking for exports is disabled and a live export declaration is linked to an inventory.
            else if (IsLiveExportAndInventoryLinked())
            {
                // Once export linking is enabled, a linked live export passes through with its MCR
                // documents kept.
                if (IsCdsExportInventoryLinkingEnabled() == false)
                {
                    if (!UserDecisionToRemoveExportInventoryDetailsFromDeclaration())
                    {
                        return false;
                    }
                    RemoveInventoryDetails();
                }
            }

            // Reaching this point means every check passed, and the caller goes on to save and
            // send.
            return true;
        }


        //V1.8 - Checks the inventory linking key in the DistributedClientSetting table to determine the Go live date for exports
        private bool IsCdsExportInventoryLinkingEnabled()
        {
            // A missing setting is logged and treated as disabled.
            var key = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnableCdsExportsInventoryLinking'");

            if (key == null)
            {
                Logger.Debug(x => x.Message("Cannot find EnableCdsExportsInventoryLinking key in DistributedClientSetting"));
                return false;
            }

            // The setting value is parsed with DateTime.Parse under the current culture. Linking
            // counts as enabled only when the current local time is strictly later than that date.
            // A value that cannot be parsed is logged as an error and treated as disabled.
            try
            {
                //Convert the string value to DateTime instance
                var goLiveDate = DateTime.Parse(key.Value);

                //Compare the current date with the go live date
                if (DateTime.Compare(DateTime.Now,goLiveDate) > 0)
                {
                    //if the current date is greater than the go live date, return true- the inventory linking is enabled for the instance
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unable to parse EnableCdsExportsInventoryLinking value.").Exception(e));
            }

            return false;
        }

        //V1.8 - Prompts the user to decide whether they want to remove inventory details and send the data or not
        private bool UserDecisionToRemoveExportInventoryDetailsFromDeclaration()
        {
            IMessageBoxService messageBoxService = m_MessageBoxService;
            CustomDialogConfig customDialogConfig = new CustomDialogConfig
                {
                    WindowTitle = Resources.UserDecisionToRemoveExportInventoryDetailsTitle,
                    MainInstruction = Resources.UserDecisionToRemoveExportInventoryDetailsMessage,
                    MessageText =  Resources.UserDecisionToRemoveExportInventoryDetailsInstructions,
                    Buttons = new[]
                        {new CustomDialogButton(YesButton, "Remove MUCR and Send"), new CustomDialogButton(NoButton, "Cancel")}
                };

            // Only NoButton declines. Any other result counts as a decision to remove the MCR and
            // send.
            int result = messageBoxService.PromptCustom(customDialogConfig); 
            if (result == NoButton)
            {
                return false;
            }

            return true;
        }

        private bool IsLiveExportAndInventoryLinked()
        {
            // A trader dress rehearsal never counts as a live export.
            if (m_ViewObject.IsTraderDressRehearsal)
            {
                return false;
            }
            if (m_ViewObject?.PreviousDocuments == null)
            {
                return false;
            }


            // A document of type MCR matches in any letter case and any category.
            // RemoveInventoryDetails removes only those in category Z.
            return !m_ViewObject.IsImport && m_ViewObject.PreviousDocuments.Any(x => "MCR".Equals(x.Type, StringComparison.OrdinalIgnoreCase));
        }

        private bool ShowSaveAmendmentMessageDialog()
        {
            // The window title is the declaration's current status description.
            string title = m_ViewObject.WrappedEntity.DeclarationStatus.Description;
            var dialogService = m_MessageBoxService;
            CustomDialogConfig customDialogConfig = new CustomDialogConfig
                {
                    WindowTitle = title,
                    MainInstruction = "Transmit amendment to CDS ?",
                    MessageText =
                        "Data cannot be changed on an accepted declaration without informing QUASALIX of the changes. Please confirm you want to send a declaration amendment.",
                    Buttons = new[] {new CustomDialogButton(501, "Yes"), new CustomDialogButton(502, "No")},
                    UseCommandButtons = true,
                    MainIcon = DialogIcon.Warning
                };

            int result = dialogService.PromptCustom(customDialogConfig);
            // Only No (502) declines. Any other result counts as confirming the amendment.
            if (result == 502)
            {
                return false;
            }

            return true;
        }

        private bool ValidateAndPublishShowCdsDeclarationValidationResultsEvent()
        {
            // The entity is mapped to the form the validation controller takes, then validated
            // against the declaration's internal type code.
            var heliosDeclaration = m_CdsDeclarationsMapper.MapCdsDeclaration(m_ViewObject.WrappedEntity);
            var results = m_CdsDeclarationValidationController.Validate(heliosDeclaration,
                m_ViewObject.WrappedEntity.InternalDeclarationType.Code);
            // Passes when no result has Error severity, so warnings alone and an empty result both
            // pass.
            if (results.All(x => x.Severity != ValidationSeverity.Error))
            {
                return true;
            }
            var showCdsDeclarationValidationResultsEvent = new ShowCdsDeclarationValidationResultsEventArgs
            {
                ValidationErrorsDetected = true,
                ViewObject = m_ViewObject
            };

            // The event carries the view object so its subscribers can show the failures.
            // Returning false stops CanTransmitDeclaration.
            m_EventAggregator.GetEvent<ShowCdsDeclarationValidationResultsEvent>().Publish(showCdsDeclarationValidationResultsEvent);
            return false;
        }

        private bool DoesDeclarationStatusAllowAmendmentToBeSent(bool isSaving)
        {
            //Validate save amendments are not allowed if declaration is not saved in the db.
            if (m_ViewObject.WrappedEntity.DeclarationStatus is null ||
                m_ViewObject.WrappedEntity.DeclarationStatus.Id == Guid.Parse("E198572E-D087-44CA-8D5C-A8A5009ABBD3")) //New
            {
                // No status, or the status commented as New, means the declaration has not been
                // saved. No amendment is allowed, and no message is shown in this case.
                return false;
            }

            List<Guid> blockStatusIds = new List<Guid>()
                                                    {
                                                        Guid.Parse("D7705CF5-27FB-42D7-902F-0596A78DF9D1"), //Awaiting Cancellation
                                                        Guid.Parse("1D1B77EB-C831-4B5E-A833-5A2117408172"), //Awaiting Cancellation (Amendment)
                                                        Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"), //Cancelled
                                                        Guid.Parse("ABACBC96-9AD1-4AD6-8F7C-A8F00101A2E6"), //Cleared
                                                        Guid.Parse("16612048-BEB4-44F3-93F7-FB0A635BCC6F")  //Goods Released
                                                        
                                                    };
            // A blocked status shows a message naming the reason and stops the amendment. Any
            // status not in the list is allowed.
            if (blockStatusIds.Contains(m_ViewObject.WrappedEntity.DeclarationStatus.Id))
            {
                DisplayUnableToSendAmendmentMessageBox(m_ViewObject.WrappedEntity.DeclarationStatus.Id, isSaving);
                return false;
            }

            return true;
        }

        private void DisplayUnableToSendAmendmentMessageBox(Guid declarationStatusId, bool isSaving)
        {
            // The explanation is chosen per status and placed in the sentence "A {explanation}
            // cannot be amended."
            string explanation = null;

            if (declarationStatusId == Guid.Parse("ABACBC96-9AD1-4AD6-8F7C-A8F00101A2E6")) //Cleared
            {
                explanation = Resources.DeclarationHostPresenterDeclarationClearedAmendmentExplanation;
            }
            else if(declarationStatusId == Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5")) //Cancelled
            {
                explanation = Resources.DeclarationHostPresenterDeclarationCancelledAmendmentExplanation;
            }
            else if (declarationStatusId == Guid.Parse("D7705CF5-27FB-42D7-902F-0596A78DF9D1") ||
                     declarationStatusId == Guid.Parse("1D1B77EB-C831-4B5E-A833-5A2117408172")) //Awaiting Cancellation or Awaiting Cancellation (Amendment)
            {
                explanation = Resources.DeclarationHostPresenterDeclarationAwaitingCancelledAmendmentExplanation;
            }
            else if (declarationStatusId == Guid.Parse("16612048-BEB4-44F3-93F7-FB0A635BCC6F")) //Goods Released
            {
                explanation = Resources.DeclarationHostPresenterDeclarationGoodsReleasedAmendmentExplanantion;
            }
            

            // The caption depends on isSaving: one for the send path, another for the
            // unable-to-save path.
            m_MessageBoxService.Alert(!isSaving? Resources.DeclarationHostPresenterDeclarationAmendmentCaption:Resources.DeclarationHostPresenterUnableToSaveChangesCaption,
                Resources.DeclarationHostPresenterDeclarationAmendmentMessage,
                $"A {explanation} cannot be amended.");
        }


        private void SaveCommandHandler(object obj)
        {
            // The view validates first, and a failure leaves the editor open.
            if (!((IRegimeManageableView) View).Validate())
                return;

            // Save once after all changes are done
            if (m_ViewObject.IsDirty)
            {
                // A dirty declaration with an MRN is routed through DoSend(true), so saving
                // becomes a confirmed amendment. The view then closes only if
                // DoSendAmendmentMessageToCds succeeds, and this handler returns without closing
                // it. A dirty declaration without an MRN is saved normally, and a failed save
                // keeps the editor open.
                if (!string.IsNullOrEmpty(m_ViewObject.WrappedEntity.MovementReferenceNumber))
                {
                    DoSend(true);
                    return;
                }
                else if (!DoSave())
                {
                    return;
                }
            }

            // Reached when nothing was dirty or the plain save succeeded.
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        #endregion

        #region Amendment
      

        private bool UserDecisionToRemoveInventoryDetailsFromDeclaration()
        {
            IMessageBoxService messageBoxService = m_MessageBoxService;
            CustomDialogConfig customDialogConfig =
                new CustomDialogConfig
                {
                    WindowTitle = Resources.UnsupportedInventoryLinkWindowTitle,
                    MainInstruction = Resources.UnsupportedInventoryLinkMessageText,
                    MessageText = Resources.UnsupportedInventoryLinkMainInstructions,
                    MainIcon = DialogIcon.Warning,
                    Buttons = new[] {new CustomDialogButton(YesButton, "Remove"), new CustomDialogButton(NoButton, "Cancel")}
                };

            // Only NoButton declines. Any other result counts as Remove.
            var result = messageBoxService.PromptCustom(customDialogConfig);

            if (result == NoButton)
            {
                return false;
            }

            return true;
        }

        private void RemoveInventoryDetails()
        {
            // Only documents in category Z with type MCR are taken, in any letter case. They are
            // copied with ToList before the loop, so removing subordinates does not disturb the
            // enumeration.
            foreach (var previousDocument in
                m_ViewObject.PreviousDocuments.Where(
                x =>
                    "Z".Equals(x.Category, StringComparison.InvariantCultureIgnoreCase) &&
                    "MCR".Equals(x.Type, StringComparison.InvariantCultureIgnoreCase)).ToList())
            {
                m_ViewObject.RemoveSubordinate<PreviousDocumentViewObject, ICdsPreviousDocument>(previousDocument);
            }
        }

        private bool IsImportTraderDressRehearsalAndInventoryLinked()
        {
            // True only for an import that is a trader dress rehearsal and has at least one
            // previous document in category Z of type MCR.
            if (m_ViewObject.IsImport)
            {
                if (m_ViewObject.IsTraderDressRehearsal)
                {
                    return m_ViewObject.PreviousDocuments.Any(
                        x =>
                            "Z".Equals(x.Category, StringComparison.InvariantCultureIgnoreCase) &&
                            "MCR".Equals(x.Type, StringComparison.InvariantCultureIgnoreCase));
                }

                return false;
            }

            return false;
        }
        #endregion
    }
}
