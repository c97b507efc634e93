/*
 * Saves the declaration being edited and sets up the editor once a background load has finished.
 * DoSave runs view validation, then rule validation, then tidies the view object. It then writes
 * the declaration either through a transitional data controller or directly through the CDS
 * service. Either way it copies the server's returned identity and status back onto the wrapped
 * entity. The three load-completion handlers take the loaded view object and hand it to the same
 * set of managers, then bind it to the view. They differ in whether they check locking, show the
 * ICS options and mark the object dirty.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.CustomExceptions;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ics;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DataContracts;
using DevExpress.XtraEditors;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public partial class CdsDeclarationEditorHostPresenter : ICdsDeclarationEditorHostPresenter, IBaseAsynchronousDataViewPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private static readonly int[] ApplicableIcsBorderTransportModes = new[] { 2, 3, 6 };

        /// <summary>
        /// Returns true when the declaration may be treated as saved. A locked declaration counts
        /// as saved with no work done. Any validation failure, handled fault or unexpected error
        /// returns false, and none of these exceptions escape.
        /// </summary>
        private bool DoSave()
        {
            if (m_DeclarationLocked) { return true; }

            // View-level validation runs before rule validation, so field-level errors stop the
            // save before the view object is checked.
            if (!((IRegimeManageableView)View).Validate()) { return false; }

            // Checks up to Error level for a commit.
            var context = new ValidationContext
                          {
                              ValidationLevel = ValidationLevel.Error,
                              ValidationMode = ValidationMode.UpToSpecifiedLevel,
                              ValidationType = ValidationType.Commit
                          };
            if (!ValidateInput(context)) { return false; }

            // Blank rows are removed only after validation has passed, so a save that fails
            // validation leaves them in place.
            m_ViewObject.RemoveBlankRows();

            // Subordinates are reordered only while no movement reference number is set. Once one
            // exists, the existing order is kept.
            if (string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
            {
                m_ViewObject.ReorderSubordinates();
            }

            // The transitional controller is only present after a worksheet import has stored it.
            // Removal of its old rows runs before the save choice is made, even when the direct
            // save path is used afterwards.
            if (m_TransitionalDataController != null)
            {
                if (m_TransitionalDataController.HasTransitionalRowsToRemove)
                {
                    m_TransitionalDataController.DeleteExistingTransitionalRows();
                }

                // When transitional data is pending, the save goes through the controller instead.
                // That path skips the export check below and the direct service call.
                if (m_TransitionalDataController.HasTrasnsitionalDataToSave)
                {
                    return TrySaveTransitionalDataAndCdsDeclaration();
                }
            }

            try
            {
                // A previous document of type "DCR" counts as the reference already being present.
                // A null PreviousDocuments list counts as not present.
                var isDucrUpdatedOnPreviousDocument = m_ViewObject.PreviousDocuments != null && m_ViewObject.PreviousDocuments.Any(x => x.Type == "DCR");
                if (m_ViewObject.WrappedEntity.InternalDeclarationType.Id.IsDeclarationExportType() && !isDucrUpdatedOnPreviousDocument)
                {
                    // For an export declaration without that document, the UCR manager decides
                    // whether the save can go on. A false answer stops the save before any service
                    // call is made.
                    if (!m_CdsDeclarationUcrManager.HandleDucrNotSetForExportDeclaration())
                    {
                        return false;
                    }
                }

                var cdsDeclarationUpdate = m_CdsDeclarationServiceClient.SaveDeclaration(m_ViewObject.WrappedEntity);
                // Writes the server-assigned id, row version, status and audit fields back before
                // the identifier field is updated.
                UpdateWrappedEntityAfterSave(cdsDeclarationUpdate.CdsDeclarationIdentifier.Id,
                                             cdsDeclarationUpdate.RowVersion,
                                             cdsDeclarationUpdate.DeclarationStatus,
                                             cdsDeclarationUpdate.CreatedOn,
                                             cdsDeclarationUpdate.CreatedBy,
                                             cdsDeclarationUpdate.StatusDateTime);

                m_CdsDeclarationIdentifier = cdsDeclarationUpdate.CdsDeclarationIdentifier;
                return true;
            }
            catch (FaultException<CdsDeclarationValidationFault> exception)
            {
                // Turns each server-side validation message into a CDS-specific failed result and
                // shows them in the validation dialog. The dialog's answer is not used, and
                // control falls through to the final return false.
                var validationFailureResults = exception.Detail.ValidationErrors.Select(validationError => new FailedValidationResult
                                                                                                           {
                                                                                                               ErrorMessage = validationError,
                                                                                                               ErrorType = FailedValidationType.CdsSpecificValidation
                                                                                                           }).Cast<IFailedValidationResult>().ToList();

                m_ValidationDialogService.CheckAndNotify(validationFailureResults);
            }
            catch (FaultException<DeclarationUcrAndPartCombinationAlreadyUsedFault>)
            {
                m_CdsDeclarationUcrManager.HandleDucrAndPartCombinationAlreadyUsed();
                return false;
            }
            catch (FaultException<UnableToLinkCdsDeclarationToAgentInventoryFault>)
            {
                m_MessageBoxService.Alert(Resources.SaveCdsDeclarationMessageCaption,
                                          Resources.SaveCdsDeclarationMessageInstruction,
                                          Resources.SaveCdsDeclarationHandleUnableToLinkCdsDeclarationToAgentInventoryFaultExplanation);
                return false;
            }
            catch (FaultException<CdsDeclarationUpdateConflictFault>)
            {
                m_MessageBoxService.Alert(Resources.SaveCdsDeclarationMessageCaption,
                                          Resources.SaveCdsDeclarationUnexpectedErrorMessageInstruction,
                                          Resources.SaveCdsDeclarationRecordAlreadyUpdatedMessageText);
                return false;
            }
            catch (Exception ex)
            {
                // Any other exception is logged and shown as an unexpected error. It then reaches
                // the final return false.
                Logger.Error(x => x.Message("Unexpected error occurred on save").Exception(ex));
                m_MessageBoxService.Alert(Resources.SaveCdsDeclarationMessageCaption,
                                          Resources.SaveCdsDeclarationUnexpectedErrorMessageInstruction,
                                          Resources.SaveCdsDeclarationUnexpectedErrorMessageText);
            }
            return false;
        }

        /// <summary>
        /// Saves through the transitional data controller. A null result means nothing was saved
        /// and returns false. Only the UCR-and-part clash exception is caught here. Any other
        /// exception propagates to the caller of DoSave.
        /// </summary>
        private bool TrySaveTransitionalDataAndCdsDeclaration()
        {
            try
            {
                var cdsDeclarationSaveResult = m_TransitionalDataController.SaveDeclarationAndTransitionalData(m_ViewObject.WrappedEntity);
                
                if (cdsDeclarationSaveResult == null) { return false; }
                
                UpdateWrappedEntityAfterSave(cdsDeclarationSaveResult.CdsDeclarationIdentifier.Id,
                                             cdsDeclarationSaveResult.RowVersion,
                                             cdsDeclarationSaveResult.DeclarationStatus,
                                             cdsDeclarationSaveResult.CreatedOn,
                                             cdsDeclarationSaveResult.CreatedBy,
                                             cdsDeclarationSaveResult.StatusDateTime);
                m_CdsDeclarationIdentifier = cdsDeclarationSaveResult.CdsDeclarationIdentifier;
                return true;
            }
            catch (DeclarationUcrAndPartCombinationAlreadyUsedException)
            {
                m_CdsDeclarationUcrManager.HandleDucrAndPartCombinationAlreadyUsed();
                return false;
            }
        }

        /// <summary>
        /// Copies the values returned by a save onto the wrapped entity, so the entity sent by the
        /// next save carries them. It clears IsDirty, so the editor no longer treats the
        /// declaration as having unsaved changes.
        /// </summary>
        private void UpdateWrappedEntityAfterSave(Guid declarationId, int rowVersion, ICdsDeclarationStatusLookup declarationStatus, DateTime createdOn, Guid createdBy, DateTime statusDateTime)
        {
            m_ViewObject.WrappedEntity.Id = declarationId;
            m_ViewObject.WrappedEntity.RowVersion = rowVersion;
            m_ViewObject.WrappedEntity.DeclarationStatus = declarationStatus;
            m_ViewObject.WrappedEntity.CreatedOn = createdOn;
            m_ViewObject.WrappedEntity.CreatedBy = createdBy;
            m_ViewObject.WrappedEntity.StatusDateTime = statusDateTime;
            m_ViewObject.IsDirty = false;
        }

        /// <summary>
        /// Maps each validation error to a CDS-specific failed result. An empty list passes at
        /// once. Otherwise the validation dialog service's return value decides whether saving may
        /// continue.
        /// </summary>
        private bool ValidateInput(ValidationContext context)
        {
            var validationResults = m_ViewObject.Validate(context, View).Select(validationError => new FailedValidationResult
                                                                                                    {
                                                                                                        ErrorMessage = validationError.ErrorMessage,
                                                                                                        ErrorType = FailedValidationType.CdsSpecificValidation
                                                                                                    }).Cast<IFailedValidationResult>().ToList();
            if (!validationResults.Any())
            {
                return true;
            }

            return m_ValidationDialogService.CheckAndNotify(validationResults);
        }

        /// <summary>
        /// Sets the visibility of the ICS declaration buttons. Nothing changes for imports, when
        /// the ICS2 module is off, or when the status matches the fixed id below. In those cases
        /// the buttons keep their current state.
        /// </summary>
        private void ShowIcsDeclarationOptions()
        {
            if (m_ViewObject.IsImport || !m_UserInfoService.IsIcs2ModuleEnabled())
            {
                return;
            }

            if (m_ViewObject.WrappedEntity.DeclarationStatus != null && m_ViewObject.WrappedEntity.DeclarationStatus.Id == Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"))
            {
                return;
            }

            // Uses the wrapped entity's Id to look up a linked ICS declaration. For an unsaved
            // declaration this is Guid.Empty.
            m_LinkedIcsEntityIdentifier = EntityLinkingServiceClient.GetIcsDeclarationLinkedToCdsDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.WrappedEntity.Id));

            // The two modes are exclusive. With a linked ICS declaration only Open is shown, and
            // without one only the two New buttons are shown.
            if (m_LinkedIcsEntityIdentifier != null)
            {
                View.ShowNewIcsDeclarationButton(false);
                View.ShowNewIcsDeclarationTemplateButton(false);
                View.ShowOpenIcsDeclarationButton(true);
            }
            else
            {
                View.ShowNewIcsDeclarationButton(true);
                View.ShowNewIcsDeclarationTemplateButton(true);
                View.ShowOpenIcsDeclarationButton(false);
            }
        }

        /// <summary>
        /// Completion handler for creating a new declaration. e.Result must be a
        /// CdsDeclarationViewObject. Any error, whether from the worker or from setup, is logged
        /// and replaced by the error view.
        /// </summary>
        private void OnCreateDeclarationCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationEditorHostView").Exception(e.Error));
                    ShowErrorView("Creating");
                }
                else
                {
                    m_ViewObject = (CdsDeclarationViewObject)e.Result;

                    // A new declaration has no saved id, so the messages button is turned off.
                    View.ToggleViewMessagesButton(false);
                    SetupSubordinatePresentersBasedOnDeclarationType(m_ViewObject.WrappedEntity);
                    GetDeclarationViewBehaviourAndConfigureRelatedView();
                    ShowIcsDeclarationOptions();
                    SetupDeclarationRegimeManager();
                    m_CdsDeclarationUcrManager.Manage(m_ViewObject);
                    m_CdsDeclarationAccountAlerter.Manage(m_ViewObject);
                    m_CdsPartyChangedManager.Manage(m_ViewObject);
                    m_DefermentManager.Manage(m_ViewObject);
                    m_GuaranteeManager.Manage(m_ViewObject);
                    m_CrmAdditionalInformationManager.ManageViewObject(m_ViewObject);
                    m_CrmDocumentsManager.ManageViewObject(m_ViewObject);
                    m_DocumentSelectionValidationHandler.Setup(m_ViewObject);
                    // Binding happens only after every manager holds the view object.
                    View.SetBindingSource(m_ViewObject);
                    // Marked dirty so the new, never-saved declaration counts as having unsaved
                    // changes.
                    m_ViewObject.IsDirty = true;
                    View.IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationEditorHostView").Exception(ex));
                ShowErrorView("Creating");
            }
        }

        /// <summary>
        /// Completion handler for opening a saved declaration. A worker error shows the error view
        /// without logging, while a setup exception is logged.
        /// </summary>
        private void OnOpenDeclarationCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    ShowErrorView("Opening");
                }
                else
                {
                    m_ViewObject = (CdsDeclarationViewObject)e.Result;

                    SetupSubordinatePresentersBasedOnDeclarationType(m_ViewObject.WrappedEntity);
                    // Messages can be viewed only when the declaration has a saved id.
                    View.ToggleViewMessagesButton(m_ViewObject.WrappedEntity.Id != Guid.Empty);
                    m_CdsDeclarationAccountAlerter.Manage(m_ViewObject);
                    m_CdsDeclarationUcrManager.Manage(m_ViewObject);
                    m_CdsPartyChangedManager.Manage(m_ViewObject);
                    m_DefermentManager.Manage(m_ViewObject);
                    m_GuaranteeManager.Manage(m_ViewObject);
                    m_CrmAdditionalInformationManager.ManageViewObject(m_ViewObject);
                    m_CrmDocumentsManager.ManageViewObject(m_ViewObject);
                    m_CdsUpdateCdsDeclarationFromJobManager.Manage(m_ViewObject);
                    m_DocumentSelectionValidationHandler.Setup(m_ViewObject);
                    // The lock check must come before the regime manager setup below, because that
                    // setup is skipped for a locked declaration.
                    CheckIfDeclarationShouldBeLocked();
                    GetDeclarationViewBehaviourAndConfigureRelatedView();
                    ShowIcsDeclarationOptions();
                    if (!m_DeclarationLocked)
                    {
                        SetupDeclarationRegimeManager();
                    }

                    View.SetBindingSource(m_ViewObject);
                    ResetBindings();
                    // A replicated declaration opens dirty so it must be saved, while other
                    // declarations open clean.
                    m_ViewObject.IsDirty = m_IsDeclarationReplicated;
                    View.IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationEditorHostView").Exception(ex));
                ShowErrorView("Opening");
            }
        }

        /// <summary>
        /// Completion handler for loading the last known accepted state. Setup matches the open
        /// handler, but there is no lock check and no ICS button update. m_DeclarationLocked keeps
        /// whatever value it already held, and the result always opens dirty.
        /// </summary>
        private void OnGetDeclarationInLastKnownAcceptedStateCompleted(object obj, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    ShowErrorView("Opening");
                }
                else
                {
                    m_ViewObject = (CdsDeclarationViewObject)e.Result;

                    SetupSubordinatePresentersBasedOnDeclarationType(m_ViewObject.WrappedEntity);
                    m_CdsDeclarationAccountAlerter.Manage(m_ViewObject);
                    m_CdsDeclarationUcrManager.Manage(m_ViewObject);
                    m_CdsPartyChangedManager.Manage(m_ViewObject);
                    m_DefermentManager.Manage(m_ViewObject);
                    m_GuaranteeManager.Manage(m_ViewObject);
                    m_CrmAdditionalInformationManager.ManageViewObject(m_ViewObject);
                    m_CrmDocumentsManager.ManageViewObject(m_ViewObject);
                    m_CdsUpdateCdsDeclarationFromJobManager.Manage(m_ViewObject);
                    m_DocumentSelectionValidationHandler.Setup(m_ViewObject);
                    GetDeclarationViewBehaviourAndConfigureRelatedView();
                    if (!m_DeclarationLocked)
                    {
                        SetupDeclarationRegimeManager();
                    }

                    View.SetBindingSource(m_ViewObject);
                    ResetBindings();
                    m_ViewObject.IsDirty = true;
                    View.IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationEditorHostView in GetCdsDeclarationInLastKnownAcceptedStateAsync").Exception(ex));
                ShowErrorView("Opening");
            }
        }

        class ShouldSendDeclarationMetaData
        {
            public bool ShouldTheAmendedDeclarationBeSent { get; set; }
            public string ReasonForAmendment { get; set; }
        }

        /// <summary>
        /// Its root and element names match the XML that the label toggle writes as the user value.
        /// </summary>
        [XmlRoot("DataElementNameMetaData")]
        public class DataElementNameMetaData
        {
            [XmlElement("useDataElementName")]
            public string UseDataElementName { get; set; }
        }
    }
}
