/*
 * Deletes or cancels a CDS declaration after the user asks to remove it. It first fetches the
 * declaration's details by id. A non-empty movement reference number sends it down the
 * cancellation path: a deny-list of statuses, an optional stock-removal unlink prompt, then a
 * modal dialog that gathers a reason and a superseding reference before the service delete.
 * Otherwise an allow-list of statuses, a delete confirmation and the same stock-removal prompt
 * come before a delete with no reason. A successful service call publishes
 * CdsDeclarationDeletedEvent, and refusals or failures end in a message box.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CdsWorksheet;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.RequestDeletionDialog;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;

using CYRETIX.Sequoia.Common.Query;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

using System;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Customs.CDS
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Events;

    internal class HandleDeleteCdsDeclarationController
    {
        /// <summary>
        /// The logger is created once per type, and its category is the declaring type found by
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType); 
    	private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly ICustomsWarehousingServiceClient m_CustomsWarehousingServiceClient;

        /// <summary>
        /// These are status ids for which an accepted declaration is refused cancellation. The
        /// check runs before any prompt or service call.
        /// </summary>
        private readonly Guid[] m_UnableToCancel = new[]
            {
                Guid.Parse("ABACBC96-9AD1-4AD6-8F7C-A8F00101A2E6"),
                Guid.Parse("16612048-BEB4-44F3-93F7-FB0A635BCC6F"),
                Guid.Parse("F06FA88B-208F-4CA3-81FD-A8F00101BE4C"),
                Guid.Parse("5ED83065-CAF0-40ED-8ED9-A8F00101A8A5"),
                Guid.Parse("180727DF-221C-4AC2-8F46-A8A5009ABBD6"),
                Guid.Parse("071ECCA4-7BB2-4747-B490-A8A5009ABBD8"),
                Guid.Parse("1D1B77EB-C831-4B5E-A833-5A2117408172"),
                Guid.Parse("D7705CF5-27FB-42D7-902F-0596A78DF9D1"),
            };

        /// <summary>
        /// This is an allow-list of status ids for declarations that were never accepted. Any
        /// status not listed here is refused deletion, while the accepted path only refuses
        /// statuses in m_UnableToCancel.
        /// </summary>
        private readonly Guid[] m_CanDelete = new[]
            {
                Guid.Parse("E198572E-D087-44CA-8D5C-A8A5009ABBD3"),
                Guid.Parse("C45AAB4C-F32C-4515-B45E-74CA799C99A3"),
                Guid.Parse("83499968-DB00-4BD9-9292-A8A5009ABBD9"),
            };

        /// <summary>
        /// All collaborators are injected and stored as they are, with no null checks.
        /// </summary>
        public HandleDeleteCdsDeclarationController(
                IMessageBoxService messageBoxService, 
                IEventAggregator eventAggregator, 
                IUnityContainer unityContainer, 
                IModalDialogService modalDialogService, 
                ICdsDeclarationServiceClient cdsDeclarationServiceClient,
                ICustomsWarehousingServiceClient customsWarehousingServiceClient)
        {
            this.m_MessageBoxService = messageBoxService;
            this.m_EventAggregator = eventAggregator;
            this.m_UnityContainer = unityContainer;
            this.m_ModalDialogService = modalDialogService;
            this.m_CdsDeclarationServiceClient = cdsDeclarationServiceClient;
            this.m_CustomsWarehousingServiceClient = customsWarehousingServiceClient;
        }

        /// <summary>
        /// This is the entry point. If the query finds no matching declaration, it publishes the
        /// deleted event straight away with no prompt or service delete, treating the record as
        /// already gone.
        /// </summary>
        internal void HandleDeleteCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            var declarationDetails = this.GetDeclarationInformation(cdsDeclarationIdentifier);
            if (declarationDetails == null)
            {
                this.m_EventAggregator.GetEvent<CdsDeclarationDeletedEvent>().Publish(cdsDeclarationIdentifier);
                return;
            }

            this.DoProcessDeletionOfCdsDeclaration(declarationDetails, cdsDeclarationIdentifier);
        }

        private void DoProcessDeletionOfCdsDeclaration(CdsDeclarationInformation cdsDeclarationDetails, IEntityIdentifier cdsDeclarationIdentifier)
        {
            // A null or empty movement reference number selects the not-accepted path. Any other
            // value, even whitespace, selects the cancellation path.
            if (!string.IsNullOrEmpty(cdsDeclarationDetails.MovementReferenceNumber))
            {
                Logger.Debug(x => x.Message("Declaration matching ID: [{0}] has been accepted. Attempting to cancel the declaration", cdsDeclarationIdentifier.Id));
                this.ProcessAcceptedDeclaration(cdsDeclarationIdentifier, cdsDeclarationDetails.DeclarationStatus.Id);
            }
            else
            {
                Logger.Debug(x => x.Message("Declaration matching ID: [{0}] has not been accepted. Attempting to delete the declaration", cdsDeclarationIdentifier.Id));
                this.ProcessDeclarationThatHaveNotBeenAccepted(cdsDeclarationIdentifier, cdsDeclarationDetails.DeclarationStatus.Id);
            }
        }

        /// <summary>
        /// This returns true whenever the warehousing client returns a non-null result, whatever
        /// that result contains.
        /// </summary>
        private bool DoesStockRecordContainStockRemovalsForAssociatedDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking Customs Warehousing Service Client to GetRemovalsAssociatedToCdsDeclaration for CDS declaration ID matching: [{0}]", cdsDeclarationIdentifier.Id));
            var removalsAssociatedToCdsDeclaration = this.m_CustomsWarehousingServiceClient.GetRemovalsAssociatedToCdsDeclaration(cdsDeclarationIdentifier);
            return removalsAssociatedToCdsDeclaration != null;
        }

        /// <summary>
        /// The order is status deny-list, then the stock-removal prompt, then the cancellation
        /// dialog. There is no PromptDelete step here; choosing Cancel in the dialog is the user's
        /// way out.
        /// </summary>
        private void ProcessAcceptedDeclaration(IEntityIdentifier cdsDeclarationIdentifier, Guid declarationStatusId)
        {
            if (this.m_UnableToCancel.Contains(declarationStatusId))
            {
                this.AlertUserThatTheDeclarationCannotBeDeleted();
                return;
            }

            if (this.DoesStockRecordContainStockRemovalsForAssociatedDeclaration(cdsDeclarationIdentifier))
            {
                if (!this.ConfirmUnlinkStockRemovals())
                {
                    return;
                }
            }

            // The bool result is ignored, because success and failure are already reported through
            // the event or an alert.
            this.RequestCancellationWithCds(cdsDeclarationIdentifier);
        }

        /// <summary>
        /// The order is status allow-list, then delete confirmation, then stock-removal
        /// confirmation, then the service delete. Declining at any prompt returns without a
        /// message.
        /// </summary>
        private void ProcessDeclarationThatHaveNotBeenAccepted(IEntityIdentifier cdsDeclarationIdentifier, Guid declarationStatusId)
        {
            var isStatusDeletable = this.m_CanDelete.Contains(declarationStatusId);

            if (!isStatusDeletable)
            {
                this.AlertUserThatTheDeclarationCannotBeDeleted();
                return;
            }

            if (!this.ConfirmDelete("this Declaration"))
            {
                return;
            }

            if (this.DoesStockRecordContainStockRemovalsForAssociatedDeclaration(cdsDeclarationIdentifier))
            {
                if (!this.ConfirmUnlinkStockRemovals())
                {
                    return;
                }
            }

            this.InvokeCdsDeclarationServiceToDeleteDeclaration(cdsDeclarationIdentifier);
        }

        /// <summary>
        /// Only an explicit Yes counts as consent. Any other prompt result stops the delete or
        /// cancel.
        /// </summary>
        private bool ConfirmUnlinkStockRemovals()
        {
            var promptReuslt = this.m_MessageBoxService.PromptQuestion(
                  Resources.HandleDeleteCdsDeclarationControllerUnlinkStockRemovalsCaption,
                  Resources.HandleDeleteCdsDeclarationControllerUnlinkStockRemovalsMessage,
                  Resources.HandleDeleteCdsDeclarationControllerUnlinkStockRemovalsDetail);

            return promptReuslt == PromptQuestionResult.Yes;
        }

        /// <summary>
        /// The reason and superseding reference are passed as null because this path collects
        /// neither. The event is published only if DeleteCdsDeclaration returns without throwing. A
        /// state fault shows the lodged-declaration alert, the reason-required and unable-to-delete
        /// faults show the generic alert, and any other exception is logged and shown with a
        /// fixed-text alert.
        /// </summary>
        private void InvokeCdsDeclarationServiceToDeleteDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking CdsDeclarationServiceClient to DeleteCdsDeclaration matching CDS declaration ID: [{0}]", cdsDeclarationIdentifier.Id));
                this.m_CdsDeclarationServiceClient.DeleteCdsDeclaration(cdsDeclarationIdentifier, null, null);

                Logger.Debug(x => x.Message("Publishing CdsDeclarationDeletedEvent matching CDS declaration ID: [{0}]", cdsDeclarationIdentifier.Id));
                this.m_EventAggregator.GetEvent<CdsDeclarationDeletedEvent>().Publish(cdsDeclarationIdentifier);
            }
            catch (System.ServiceModel.FaultException<CdsDeclarationStateDoesNotAllowDeletionFault>)
            {
                this.AlertUserThatTheLodgedDeclarationCannotBeDeleted();
            }
            catch (System.ServiceModel.FaultException<ReasonForDeletionRequiredFault>)
            {
                this.AlertUserThatTheDeclarationCannotBeDeleted();
            }
            catch (System.ServiceModel.FaultException<UnableToDeleteCdsDeclarationFault>)
            {
                this.AlertUserThatTheDeclarationCannotBeDeleted();
            }
            catch (Exception ex)
            {
                // This logs through CdsModuleController's static logger rather than this class's
                // own Logger field.
                CdsModuleController.Logger.Error(x => x.Message("An error occured when deleting a CDS declaration")
                                                   .Exception(ex));

                this.m_MessageBoxService.Alert(
                         "Delete CDS Declaration",
                         "Unable to delete CDS Declaration",
                         "An unexpected error occured while trying to delete the CDS Declaration. See error log for details");
            }
        }

        private CdsDeclarationInformation GetDeclarationInformation(IEntityIdentifier cdsDeclarationIdentifier)
        {
            // The cast throws InvalidCastException if the identifier does not implement
            // IUniqueIdentifier. For id 42 the query text becomes DeclarationID = '42', and
            // FirstOrDefault returns null when nothing matches, which leads to the early event in
            // HandleDeleteCdsDeclaration.
            var declaratoinID = ((IUniqueIdentifier)cdsDeclarationIdentifier).Id;
            return
                this.m_CdsDeclarationServiceClient.GetCdsDeclarationInformation(
                    new SequoiaQuery(string.Format("DeclarationID = '{0}'", declaratoinID)))
                    .FirstOrDefault();
        }

        private void AlertUserThatTheDeclarationCannotBeDeleted()
        {
            this.m_MessageBoxService.Alert(
                    Resources.UnableToCancelDeclarationCaption, 
                    Resources.UnableToCancelDeclarationMessage, 
                    Resources.UnableToCancelDeclarationDetail);
        }

        /// <summary>
        /// This alert passes a fourth argument, true, which the generic alert does not pass.
        /// </summary>
        private void AlertUserThatTheLodgedDeclarationCannotBeDeleted()
        {
            this.m_MessageBoxService.Alert(
                Resources.CdsDeclarationStateDoesNotAllowDeletionCaption,
                Resources.CdsDeclarationStateDoesNotAllowDeletionMessage,
                Resources.CdsDeclarationStateDoesNotAllowDeletionExplanation,
                true);
        }

        /// <summary>
        /// A fresh presenter is resolved from the container on each call. It returns false with no
        /// alert if the dialog is cancelled or returns anything other than
        /// DeletionRequestReasonArgs. It returns true only after the service delete succeeds and
        /// the deleted event is published.
        /// </summary>
        private bool RequestCancellationWithCds(IEntityIdentifier cdsDeclarationIdentifier)
        {
            var deletionHandlerPresenter = this.m_UnityContainer.Resolve<IRequestDeletionDialogPresenter>();
            object result;
            if (this.m_ModalDialogService.ShowDialog(deletionHandlerPresenter, out result) == MessageDialogResult.Cancel)
            {
                return false;
            }

            var deletionRequirements = result as DeletionRequestReasonArgs;

            if (deletionRequirements == null)
            {
                return false;
            }

            try
            {
                this.m_CdsDeclarationServiceClient.DeleteCdsDeclaration(
                    cdsDeclarationIdentifier,
                    deletionRequirements.ReasonForDeletion,
                    deletionRequirements.SupersedingMovementReferenceNumber);
            }
            catch (Exception ex)
            {
                // Every exception, including service faults, is handled the same way here: log it,
                // show the generic alert and skip the event.
                Logger.Error(x => x.Message("An unexpected error occurred when attempting delete a CDS Declaration")
                                                    .Exception(ex));
                
                this.AlertUserThatTheDeclarationCannotBeDeleted();
                return false;
            }

            this.m_EventAggregator.GetEvent<CdsDeclarationDeletedEvent>().Publish(cdsDeclarationIdentifier);

            return true;
        }

        private bool ConfirmDelete(string action)
        {
            var response = this.m_MessageBoxService.PromptDelete(action);

            //if the response was 'No' then exit otherwise continue
            return response != PromptDeleteResult.No;
        }
    }
}
